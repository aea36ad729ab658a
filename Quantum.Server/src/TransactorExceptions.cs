using System;

namespace Quantum.Server
{
	/// <summary>
	/// Thrown when a transactor looked up by id or by predicate is not loaded or does not exist.
	/// </summary>
	public class TransactorNotFoundException : Exception
	{
		public TransactorNotFoundException()
			: base("Transactor not found") {}

		public TransactorNotFoundException(string message)
			: base(message) {}

		public TransactorNotFoundException(string message, Exception innerException)
			: base(message, innerException) {}
	}

	/// <summary>
	/// A TransactorNotFoundException naming the kind of transactor that was looked for.
	/// </summary>
	public class TransactorNotFoundException<T> : TransactorNotFoundException
	{
		public TransactorNotFoundException()
			: base($"{typeof(T).Name} not found") {}

		public TransactorNotFoundException(string message)
			: base(message) {}

		public TransactorNotFoundException(string message, Exception innerException)
			: base(message, innerException) {}
	}

	/// <summary>
	/// Thrown when work is asked of a transactor that is no longer connected to its flow stack.
	/// </summary>
	public class TransactorDisconnectedException : InvalidOperationException
	{
		public TransactorDisconnectedException()
			: base("The transactor has been disconnected") {}

		public TransactorDisconnectedException(string message)
			: base(message) {}
	}

	public class PermissionDeniedException : Exception
	{
		public PermissionDeniedException()
			: base("Permission denied") {}

		public PermissionDeniedException(string message)
			: base(message) {}

		public PermissionDeniedException(string message, Exception innerException)
			: base(message, innerException) {}
	}

	/// <summary>
	/// Thrown when the person a session or pairing is for has been disabled.
	/// </summary>
	public class PersonAccessDisabledException : Exception
	{
		public PersonAccessDisabledException()
			: base("Person's access has been disabled") {}

		public PersonAccessDisabledException(string message)
			: base(message) {}

		public PersonAccessDisabledException(string message, Exception innerException)
			: base(message, innerException) {}
	}

	public class PasswordIncorrectException : Exception
	{
		public PasswordIncorrectException()
			: base("Password is incorrect") {}

		public PasswordIncorrectException(string message)
			: base(message) {}

		public PasswordIncorrectException(string message, Exception innerException)
			: base(message, innerException) {}
	}

	/// <summary>
	/// Thrown when a person who has no password yet tries to sign in with one.
	/// </summary>
	public class PasswordNotSetException : Exception
	{
		public PasswordNotSetException()
			: base("Password has not been set") {}

		public PasswordNotSetException(string message)
			: base(message) {}

		public PasswordNotSetException(string message, Exception innerException)
			: base(message, innerException) {}
	}
}
