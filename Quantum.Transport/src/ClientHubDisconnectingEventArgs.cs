using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Event args for <see cref="ClientHub.Disconnecting"/>.
    /// </summary>
    public class ClientHubDisconnectingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHubDisconnectingEventArgs"/> class.
        /// </summary>
        /// <param name="reason">The reason.</param>
        public ClientHubDisconnectingEventArgs(DisconnectReason reason)
        {
            // The reason is kept as supplied, so handlers can decide whether reconnecting makes
            // sense.
            Reason = reason;
        }

        /// <summary>
        /// Gets the disconnection reason.
        /// </summary>
        public DisconnectReason Reason { get; }
    }
}
