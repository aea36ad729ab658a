using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Thrown when a transactor is asked for something its <see cref="Transactor.Status"/> or mode
    /// does not allow.
    /// </summary>
    public class TransactorStatusException : InvalidOperationException
    {
        public TransactorStatusException() : base("The transactor is not in a state that allows this operation.")
        {
        }

        public TransactorStatusException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Wraps a failure to reach, or to talk with, the team server.
    /// </summary>
    public class TransactorCommunicationException : Exception
    {
        public TransactorCommunicationException() : base("Communication with the team failed.")
        {
        }

        public TransactorCommunicationException(Exception innerException) : base("Communication with the team failed.", innerException)
        {
        }
    }

    /// <summary>
    /// A failure that says why it happened, so that callers can retry, resynchronize or give up.
    /// </summary>
    public class ExceptionWithReason : Exception
    {
        public ExceptionWithReason(ExceptionReason reason) : base(reason.ToString())
        {
            this.Reason = reason;
        }

        public ExceptionWithReason(ExceptionReason reason, string message, Exception innerException = null) : base(message, innerException)
        {
            this.Reason = reason;
        }

        public ExceptionReason Reason { get; }
    }
}
