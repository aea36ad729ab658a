/*
 * Exception for a rejected portable change set. It always carries a ChangeSetRejectionReason, and
 * the four-argument constructors also keep the rejected change set so a catcher can see what was
 * refused.
 */
namespace Quantum.Transport
{
    using System;

    public class PortableChangeSetRejectionException : Exception
    {
        public ChangeSetRejectionReason Reason { get; }

        /// <summary>
        /// Stays null when the reason-and-message constructors are used, unless code in the same
        /// assembly sets it later through the internal setter.
        /// </summary>
        public PortableChangeSet RejectedPortableChangeSet { get; internal set; }
        public PortableChangeSetRejectionException(ChangeSetRejectionReason reason, string message) : base(message)
        {
            Reason = reason;
        }

        public PortableChangeSetRejectionException(ChangeSetRejectionReason reason, string message, Exception innerException) : base(message, innerException)
        {
            Reason = reason;
        }

        /// <summary>
        /// Keeps the reason and the rejected change set; the transactor argument is not stored
        /// anywhere.
        /// </summary>
        public PortableChangeSetRejectionException(PortableChangeSet rejectedChanges, Transactor transactor, ChangeSetRejectionReason reason, string message) : base(message)
        {
            Reason = reason;
            RejectedPortableChangeSet = rejectedChanges;
        }

        public PortableChangeSetRejectionException(PortableChangeSet rejectedChanges, Transactor transactor, ChangeSetRejectionReason reason, string message, Exception innerException) : base(message, innerException)
        {
            Reason = reason;
            RejectedPortableChangeSet = rejectedChanges;
        }
    }
}
