using System;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Thrown when a transactor refuses a change set. The rejected key and value name the first
    /// entry that failed, where the rejecting check knows one.
    /// </summary>
    public class ChangeSetRejectedException : Exception
    {
        public ChangeSetRejectedException(ChangeSet rejectedChangeSet, Transactor transactor, ChangeSetRejectionReason reason, string message, object rejectedKey = null, object rejectedValue = null)
            : base(message)
        {
            this.RejectedChangeSet = rejectedChangeSet;
            this.Transactor = transactor;
            this.Reason = reason;
            this.RejectedKey = rejectedKey;
            this.RejectedValue = rejectedValue;
        }

        public ChangeSetRejectedException(Transactor transactor, ChangeSetRejectionReason reason, string message, object rejectedKey, object rejectedValue)
            : this(null, transactor, reason, message, rejectedKey, rejectedValue)
        {
        }

        public ChangeSetRejectedException(Transactor transactor, ChangeSetRejectionReason reason, string message, Exception innerException, object rejectedKey, object rejectedValue)
            : base(message, innerException)
        {
            this.Transactor = transactor;
            this.Reason = reason;
            this.RejectedKey = rejectedKey;
            this.RejectedValue = rejectedValue;
        }

        public ChangeSet RejectedChangeSet { get; }

        public Transactor Transactor { get; }

        public ChangeSetRejectionReason Reason { get; }

        public object RejectedKey { get; }

        public object RejectedValue { get; }
    }
}
