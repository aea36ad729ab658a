/*
 * Holds the outcome of starting a client session and converts it into a SessionStarted transport
 * message; ToSessionStarted reads the properties, so they should be set before it is called.
 */
using System;
using System.Collections.Generic;
using Quantum.Transport;

namespace Quantum.Server
{
    public class StartClientSessionResult
    {
        /// <summary>
        /// Copies every property except ClientSessionId, which SessionStarted does not receive; the
        /// arrays and HashSet are assigned, not cloned, so both objects share them.
        /// </summary>
        public SessionStarted ToSessionStarted()
        {
            return new SessionStarted
            {
                AdminIds = AdminIds,
                CurrentSync = CurrentSync,
                ExtrapolatedSuperviseeIds = ExtrapolatedSuperviseeIds,
                ForceRefreshFrame = ForceRefreshFrame,
                LastSync = LastSync,
                PendingChangeSet = PendingChangeSet,
                Permissions = Permissions,
                RejectedOfflineChanges = RejectedOfflineChanges,
                TimedPeriodIds = TimedPeriodIds
            };
        }

        public Guid[] AdminIds { get; set; }
        public Guid ClientSessionId { get; set; }
        public DateTime CurrentSync { get; set; }
        public HashSet<Guid> ExtrapolatedSuperviseeIds { get; set; }
        public PortableFrame ForceRefreshFrame { get; set; }
        public DateTime LastSync { get; set; }
        public PortableChangeSet PendingChangeSet { get; set; }
        public Permissions Permissions { get; set; }
        public PortableChangeSet RejectedOfflineChanges { get; set; }
        public Guid[] TimedPeriodIds { get; set; }
    }
}
