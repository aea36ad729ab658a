namespace Quantum.Server
{
	/// <summary>
	/// Severity of one log entry.
	/// </summary>
	public enum LogEntryType
	{
		Info,

		Warning,

		Error
	}
}
