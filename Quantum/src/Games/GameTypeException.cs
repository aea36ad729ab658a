/*
 * Exception thrown when a game type or its string key has no mapping.
 */
using System;

namespace Games
{
	public partial class GameTypeException : Exception
	{
		/// <summary>
		/// The message is passed straight to Exception.
		/// </summary>
		public GameTypeException(string message) : base(message)
		{
		}
	}
}
