using Quantum.Transport.Localization;
using System;

namespace Quantum.Transport
{
	/// <summary>
	/// The exception that is thrown when the team agent fails to connect to the team server.
	/// </summary>
	public class TeamConnectionFailedException : Exception
	{
		/// <summary>
		/// Initializes a new instance with the default message.
		/// </summary>
		public TeamConnectionFailedException() : base(Text.TeamConnectionFailedException) { }

		/// <summary>
		/// Initializes a new instance with the given message.
		/// </summary>
		public TeamConnectionFailedException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance with the default message and the given inner exception.
		/// </summary>
		public TeamConnectionFailedException(Exception innerException) : base(Text.TeamConnectionFailedException, innerException) { }

		/// <summary>
		/// Initializes a new instance with the given message and inner exception.
		/// </summary>
		public TeamConnectionFailedException(string message, Exception innerException) : base(message, innerException) { }
	}
}
