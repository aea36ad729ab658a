using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents an exception that is thrown when a <see cref="Quantum.Transport.ClientError">client error</see> occurs.
    /// </summary>
    public class ClientErrorException : Exception
    {
        /// <summary>
        /// Initializes a new <see cref="ClientErrorException" /> instance.
        /// </summary>
        /// <param name="clientError">The <see cref="ClientError" /> associated with the exception.</param>
        public ClientErrorException(ClientError clientError) : base(clientError.ToString())
        {
            // The message comes from the enum name or number via ToString. For example,
            // ClientError 7 with no named member gives the message "7".
            ClientError = clientError;
        }

        /// <summary>
        /// Initializes a new <see cref="ClientErrorException" /> instance.
        /// </summary>
        /// <param name="clientError">The <see cref="ClientError" /> associated with the exception.</param>
        /// <param name="message">A message describing the error.</param>
        public ClientErrorException(ClientError clientError, string message)
            : base(message)
        {
            // Here the message is taken exactly as given, so it may not mention the error code at
            // all. Read ClientError for the code.
            ClientError = clientError;
        }

        /// <summary>
        /// Initializes a new <see cref="ClientErrorException" /> instance.
        /// </summary>
        /// <param name="clientError">The <see cref="ClientError" /> associated with the exception.</param>
        /// <param name="innerException">The inner <see cref="Exception"/> that caused this error.</param>
        public ClientErrorException(ClientError clientError, Exception innerException)
            : base(clientError.ToString(), innerException)
        {
            // The inner exception is kept while the message still comes from the ClientError's
            // ToString.
            ClientError = clientError;
        }

        /// <summary>
        /// Initializes a new <see cref="ClientErrorException" /> instance.
        /// </summary>
        /// <param name="clientError">The <see cref="ClientError" /> associated with the exception.</param>
        /// <param name="message">A message describing the error.</param>
        /// <param name="innerException">The inner <see cref="Exception"/> that caused this error.</param>
        public ClientErrorException(ClientError clientError, string message, Exception innerException)
            : base(message, innerException)
        {
            // Both message and inner exception are stored as supplied, and ClientError is still
            // recorded so callers can branch on the code.
            ClientError = clientError;
        }

        /// <summary>
        /// Gets the <see cref="ClientError"/> associated with the exception.
        /// </summary>
        public ClientError ClientError { get; }
    }
}
