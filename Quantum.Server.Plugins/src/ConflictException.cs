/*
 * Exception for conflicts, with the three standard constructors passing message and inner
 * exception to Exception.
 */
using System;

namespace Quantum.Server.Plugins
{
    public class ConflictException : Exception
    {
        public ConflictException()
        {
        }

        public ConflictException(string message) : base(message)
        {
        }

        public ConflictException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
