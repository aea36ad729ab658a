using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents a response from server when a topic subscription is started, if some offline changes are rejected it will carry them along with the rejection exception
    /// </summary>
    public class AgentSessionStarted
    {
        /// <summary>
        /// Initializes the new <see cref="AgentSessionStarted"/> instance
        /// </summary>
        /// <param name="resyncRequired">Indicates whether a resync is required</param>
        /// <param name="rejectedOfflineChanges">The rejected offline <see cref="ChangeSet"/> that is returned if any</param>
        /// <param name="rejectionException">The <see cref="PortableChangeSetRejectionException"/> that GOT rejected</param>
        public AgentSessionStarted(bool resyncRequired, ChangeSet rejectedOfflineChanges, PortableChangeSetRejectionException rejectionException)
        {
            // The three values are stored as given, with no null checks, so RejectedOfflineChanges
            // and RejectionException may both be null when nothing was rejected. Callers should
            // test them before use rather than relying on ResyncWasRequired alone.
            RejectedOfflineChanges = rejectedOfflineChanges;
            RejectionException = rejectionException;
            ResyncWasRequired = resyncRequired;
        }

        /// <summary>
        /// Gets the rejected offline <see cref="ChangeSet"/> if any
        /// </summary>
        /// <value><see cref="ChangeSet"/></value>
        public ChangeSet RejectedOfflineChanges { get; }

        /// <summary>
        /// Gets the <see cref="PortableChangeSetRejectionException"/> that got rejected
        /// </summary>
        public PortableChangeSetRejectionException RejectionException { get; }

        /// <summary>
        /// Gets a value indicating whether  a resync as required or not
        /// </summary>
        public bool ResyncWasRequired { get; }
    }
}
