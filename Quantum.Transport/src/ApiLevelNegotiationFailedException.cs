using System;
using Quantum.Transport.Localization;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents an exception that is throw when API level negotiation fails
    /// </summary>
    public class ApiLevelNegotiationFailedException : Exception
    {
        /// <summary>
        /// Initializes a new <see cref="ApiLevelNegotiationFailedException"/> instance
        /// </summary>
        public ApiLevelNegotiationFailedException()
            : base(Text.ApiLevelNegotiationFailedException)
        {
        }

        /// <summary>
        /// Initializes a new <see cref="ApiLevelNegotiationFailedException"/> instance
        /// </summary>
        /// <param name="message">The exception message</param>
        public ApiLevelNegotiationFailedException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new <see cref="ApiLevelNegotiationFailedException"/> instance
        /// </summary>
        /// <param name="innerException">The inner <see cref="Exception"/></param>
        public ApiLevelNegotiationFailedException(Exception innerException)
            : base(Text.ApiLevelNegotiationFailedException, innerException)
        {
        }

        /// <summary>
        /// Initializes a new <see cref="ApiLevelNegotiationFailedException"/> instance
        /// </summary>
        /// <param name="message">The exception message</param>
        /// <param name="innerException">The inner <see cref="Exception"/></param>
        public ApiLevelNegotiationFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
