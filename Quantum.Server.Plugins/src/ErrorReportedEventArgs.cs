/*
 * Event data that carries a single error message string, set once when constructed.
 */
using System;

namespace Quantum.Server.Plugins
{
    public class ErrorReportedEventArgs : EventArgs
    {
        public string Error { get; }

        public ErrorReportedEventArgs(string error)
        {
            Error = error;
        }
    }
}
