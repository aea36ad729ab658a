/*
 * Defines two exception types that pass message and inner exception to Exception, and
 * EmptyApiResponse, a payload type with no members and one shared instance.
 */
using System;

namespace Quantum.Server.Plugins
{
    public class BadRequestException : Exception
    {
        public BadRequestException()
        {
        }

        public BadRequestException(string message) : base(message)
        {
        }

        public BadRequestException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The private constructor and static initializer make Value the only instance, so callers can
    /// return it or compare against it by reference.
    /// </summary>
    public sealed class EmptyApiResponse
    {
        private EmptyApiResponse()
        {
        }

        static EmptyApiResponse()
        {
            Value = new EmptyApiResponse();
        }

        public static EmptyApiResponse Value { get; }
    }

    public class NotFoundException : Exception
    {
        public NotFoundException()
        {
        }

        public NotFoundException(string message) : base(message)
        {
        }

        public NotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
