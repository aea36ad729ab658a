// Stand-in for the Fleck WebSocket server: the connection contract Quantum uses.
using System;
using System.Collections.Generic;

namespace Fleck
{
    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }
        Action OnClose { get; set; }
        Action<Exception> OnError { get; set; }
        Action<byte[]> OnBinary { get; set; }
        Action<string> OnMessage { get; set; }
        IWebSocketConnectionInfo ConnectionInfo { get; }
        bool IsAvailable { get; }
        void Send(byte[] message);
        void Close();
    }

    public interface IWebSocketConnectionInfo
    {
        string ClientIpAddress { get; }
        IDictionary<string, string> Headers { get; }
    }

    /// <summary>The server's listening socket.</summary>
    public interface ISocket
    {
        bool NoDelay { get; set; }
    }
}
