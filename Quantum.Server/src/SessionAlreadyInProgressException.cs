/*
 * Exception type for a session already in progress; the parameterless constructor fills in a
 * default message, while the others pass their arguments to the base.
 */
using System;

namespace Quantum.Server
{
	public class SessionAlreadyInProgressException : Exception
	{
		public SessionAlreadyInProgressException()
			: base("Session already in progress") {}

		public SessionAlreadyInProgressException(string message)
			: base(message) {}

		public SessionAlreadyInProgressException(string message, Exception innerException)
			: base(message, innerException) {}
	}
}
