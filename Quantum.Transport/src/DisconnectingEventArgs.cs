using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Passed to <see cref="Transactor"/>'s OnDisconnectingAsync while the transactor is still
    /// connected.
    /// </summary>
    public class DisconnectingEventArgs : EventArgs
    {
        public DisconnectingEventArgs(DisconnectReason reason)
        {
            this.Reason = reason;
        }

        public DisconnectReason Reason { get; }
    }

    /// <summary>
    /// Passed to <see cref="Transactor"/>'s OnDisconnectedAsync once the transactor has left its
    /// registrar.
    /// </summary>
    public class DisconnectedEventArgs : EventArgs
    {
        public DisconnectedEventArgs(DisconnectReason reason)
        {
            this.Reason = reason;
        }

        public DisconnectReason Reason { get; }
    }
}
