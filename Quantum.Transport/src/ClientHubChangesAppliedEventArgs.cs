using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Event args for <see cref="ClientHub.ChangesApplied"/>.
    /// </summary>
    public class ClientHubChangesAppliedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHubChangesAppliedEventArgs"/> class.
        /// </summary>
        /// <param name="changesApplied">The changes applied.</param>
        /// <param name="lastSync">The last sync time.</param>
        public ClientHubChangesAppliedEventArgs(PortableChangeSet changesApplied, DateTime lastSync)
        {
            // The change set and its lastSync are stored as one pair. Handlers should persist
            // LastSync only after the changes are applied, so the two stay consistent.
            ChangesApplied = changesApplied;
            LastSync = lastSync;
        }

        /// <summary>
        /// Gets the changes applied from the server.
        /// </summary>
        public PortableChangeSet ChangesApplied { get; }

        /// <summary>
        /// Gets the lastSync value stamped along with the <see cref="ChangesApplied"/>.
        /// </summary>
        public DateTime LastSync { get; }
    }
}
