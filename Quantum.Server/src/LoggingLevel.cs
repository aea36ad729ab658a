namespace Quantum.Server
{
	/// <summary>
	/// Verbosity of the host's log. Levels are 1-based: an entry is written when its level does not
	/// exceed the configured one, so Minimal entries are always written.
	/// </summary>
	public enum LoggingLevel
	{
		Minimal = 1,

		Normal = 2,

		Detailed = 3,

		Diagnostic = 4
	}
}
