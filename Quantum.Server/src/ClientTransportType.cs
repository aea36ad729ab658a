namespace Quantum.Server
{
	/// <summary>
	/// The SignalR transport a client session runs over. Values are the keys of the
	/// ClientTransportTypes lookup table (Data.ClientTransportType), so they are stored as bytes.
	/// </summary>
	public enum ClientTransportType : byte
	{
		LongPolling = 1,

		ForeverFrame = 2,

		ServerSentEvents = 3,

		WebSockets = 4
	}
}
