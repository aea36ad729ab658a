/*
 * Carries one log message and its entry type to event handlers; both are fixed at construction.
 */
using System;

namespace Quantum.Server
{
    public class EntryLoggedEventArgs : EventArgs
    {
        /// <summary>
        /// The entry type defaults to Info when the caller omits it.
        /// </summary>
        public EntryLoggedEventArgs(string text, LogEntryType logEntryType = LogEntryType.Info)
        {
            this.LogEntryType = logEntryType;
            this.Text = text;
        }

        public LogEntryType LogEntryType { get; }
        public string Text { get; }
    }
}
