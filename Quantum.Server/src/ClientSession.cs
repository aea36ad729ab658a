/*
 * Defines an exception for blank input and the event-argument types raised for client session
 * events. Each event-args class pairs the session's Guid with that event's payload, such as
 * applied changes, a refreshed frame, admin ids, permissions or supervisee ids. All of them are
 * set once in the constructor and exposed through getter-only properties.
 */
using System;
using System.Collections.Generic;
using Quantum.Transport;

namespace Quantum.Server {
    /// <summary>
    /// The parameterless constructor supplies a message about a blank password, while the other
    /// constructors accept any message.
    /// </summary>
    public class CannotBeBlankException : Exception {
        public CannotBeBlankException() : base("Password cannot be blank") { }
        public CannotBeBlankException(string message) : base(message) { }
        public CannotBeBlankException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ClientSessionChangesAppliedEventArgs : EventArgs {
        /// <summary>
        /// LastSyncTicks is kept as a raw long, so it is stored exactly as passed.
        /// </summary>
        public ClientSessionChangesAppliedEventArgs(Guid clientSessionId, PortableChangeSet changesApplied, long lastSyncTicks) {
            ChangesApplied = changesApplied;
            ClientSessionId = clientSessionId;
            LastSyncTicks = lastSyncTicks;
        }
        public PortableChangeSet ChangesApplied { get; }
        public Guid ClientSessionId { get; }
        public long LastSyncTicks { get; }
    }

    public class ClientSessionDisconnectingEventArgs : EventArgs {
        public ClientSessionDisconnectingEventArgs(Guid clientSessionId, DisconnectReason reason) {
            ClientSessionId = clientSessionId;
            Reason = reason;
        }
        public Guid ClientSessionId { get; }
        public DisconnectReason Reason { get; }
    }

    public class ClientSessionFrameRefreshedEventArgs : EventArgs {
        /// <summary>
        /// Carries the same session id and LastSyncTicks pair as
        /// ClientSessionChangesAppliedEventArgs, but with a whole frame instead of a change set.
        /// </summary>
        public ClientSessionFrameRefreshedEventArgs(Guid clientSessionId, PortableFrame frame, long lastSyncTicks) {
            Frame = frame;
            ClientSessionId = clientSessionId;
            LastSyncTicks = lastSyncTicks;
        }

        public PortableFrame Frame { get; }
        public Guid ClientSessionId { get; }
        public long LastSyncTicks { get; }
    }
    public class ClientSessionAdminIdsChangedEventArgs : EventArgs {
        /// <summary>
        /// The array reference is stored as passed, so changes the caller makes to it later are
        /// visible through AdminIds.
        /// </summary>
        public ClientSessionAdminIdsChangedEventArgs(Guid clientSessionId, Guid[] adminIds) {
            ClientSessionId = clientSessionId;
            AdminIds = adminIds;
        }

        public Guid[] AdminIds { get; }
        public Guid ClientSessionId { get; }
    }
    public class ClientSessionPermissionsChangedEventArgs : EventArgs {
        public ClientSessionPermissionsChangedEventArgs(Guid clientSessionId, Permissions permissions) {
            ClientSessionId = clientSessionId;
            Permissions = permissions;
        }

        public Guid ClientSessionId { get; }
        public Permissions Permissions { get; }
    }
    public class ClientSessionExtrapolatedSuperviseesUpdatedEventArgs : EventArgs {
        /// <summary>
        /// The HashSet is stored by reference, so handlers and the raiser share one mutable set.
        /// </summary>
        public ClientSessionExtrapolatedSuperviseesUpdatedEventArgs(Guid clientSessionId, HashSet<Guid> superviseeIds) {
            ClientSessionId = clientSessionId;
            SuperviseeIds = superviseeIds;
        }

        public Guid ClientSessionId { get; }
        public HashSet<Guid> SuperviseeIds { get; }
    }
    /// <summary>
    /// Holds only the session id; which event was raised is the information itself.
    /// </summary>
    public class ClientSessionTimingControlDesignatedEventArgs : EventArgs {
        public ClientSessionTimingControlDesignatedEventArgs(Guid clientSessionId) {
            ClientSessionId = clientSessionId;
        }

        public Guid ClientSessionId { get; }
    }
    /// <summary>
    /// Counterpart to the designated event, also holding only the session id.
    /// </summary>
    public class ClientSessionTimingControlLostEventArgs : EventArgs {
        public ClientSessionTimingControlLostEventArgs(Guid clientSessionId) {
            ClientSessionId = clientSessionId;
        }

        public Guid ClientSessionId { get; }
    }
}
