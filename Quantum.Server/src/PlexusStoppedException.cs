/*
 * Exception type for a stopped plexus; the parameterless constructor supplies a fixed default
 * message.
 */
using System;

namespace Quantum.Server
{
	public class PlexusStoppedException : Exception
	{
		public PlexusStoppedException()
			: base("The plexus has been stopped") {}

		public PlexusStoppedException(string message)
			: base(message) {}

		public PlexusStoppedException(string message, Exception innerException)
			: base(message, innerException) {}
	}
}
