using System;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Provides a base implementation of <see cref="EventArgs"/> for the <see cref="ClientHub.ChangesApplicationRejected"/> event
    /// </summary>
    public class ChangesApplicationRejectedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangesApplicationRejectedEventArgs"/> class.
        /// </summary>
        public ChangesApplicationRejectedEventArgs(Exception ex)
        {
            // The exception is always kept. ChangeSet and Reason are filled only when it is one of
            // the two rejection exception types; otherwise they keep their defaults, a null
            // ChangeSet and the default reason.
            Exception = ex;

            var changeSetException = ex as ChangeSetRejectedException;
            if (changeSetException != null)
            {
                ChangeSet = changeSetException.RejectedChangeSet;
                Reason = changeSetException.Reason;
            }
            else
            {
                var portableException = ex as PortableChangeSetRejectionException;
                if (portableException != null)
                {
                    // The portable change set is converted on the spot, so a null
                    // RejectedPortableChangeSet throws here inside the constructor.
                    ChangeSet = portableException.RejectedPortableChangeSet.ToChangeSet();
                    Reason = portableException.Reason;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangesApplicationRejectedEventArgs"/> class.
        /// </summary>
        public ChangesApplicationRejectedEventArgs(ChangeSet changeSet, ChangeSetRejectionReason reason)
        {
            // On this path Exception stays null, so handlers cannot assume an exception is
            // present.
            ChangeSet = changeSet;
            Reason = reason;
        }

        /// <summary>
        /// Gets the rejected <see cref="ChangeSet" />.
        /// </summary>
        public ChangeSet ChangeSet { get; }

        /// <summary>
        /// Gets the <see cref="Exception"/> that caused the changes to be rejected.
        /// </summary>
        public Exception Exception { get; }

        /// <summary>
        /// Gets the rejection reason.
        /// </summary>
        public ChangeSetRejectionReason Reason { get; }
    }
}
