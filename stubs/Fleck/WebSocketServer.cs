// Stand-in for the Fleck WebSocket server: an RFC 6455 server over a listening socket. It takes
// the opening handshake, answers pings and close frames, hands whole binary messages to OnBinary
// and whole text messages (UTF-8) to OnMessage, and sends binary messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Fleck
{
    public class WebSocketServer : IDisposable
    {
        private readonly Uri _uri;
        private readonly List<WebSocketConnection> _connections = new List<WebSocketConnection>();
        private readonly SocketHandle _listener;
        private Action<IWebSocketConnection> _config;
        private bool _disposed;

        public WebSocketServer(string location)
        {
            _uri = new Uri(location);
            Location = location;
            _listener = new SocketHandle(new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp));
        }

        public string Location { get; }

        public bool IsSecure => _uri.Scheme == "wss";

        public X509Certificate2 Certificate { get; set; }

        public SslProtocols EnabledSslProtocols { get; set; }

        public ISocket ListenerSocket => _listener;

        public void Start(Action<IWebSocketConnection> config)
        {
            _config = config;
            IPAddress address = _uri.Host == "0.0.0.0" ? IPAddress.Any : IPAddress.Parse(_uri.Host);
            _listener.Socket.Bind(new IPEndPoint(address, _uri.Port));
            _listener.Socket.Listen(100);
            _listener.Socket.BeginAccept(OnAccept, null);
        }

        private void OnAccept(IAsyncResult result)
        {
            Socket client;
            try
            {
                client = _listener.Socket.EndAccept(result);
            }
            catch
            {
                return;
            }
            if (!_disposed)
                _listener.Socket.BeginAccept(OnAccept, null);

            client.NoDelay = _listener.NoDelay;
            var thread = new Thread(() => Serve(client)) { IsBackground = true, Name = "WebSocket " + client.RemoteEndPoint };
            thread.Start();
        }

        private void Serve(Socket client)
        {
            WebSocketConnection connection = null;
            try
            {
                Stream stream = new NetworkStream(client, true);
                if (IsSecure)
                {
                    var ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsServer(Certificate, false, EnabledSslProtocols, false);
                    stream = ssl;
                }

                Dictionary<string, string> headers = Handshake.Read(stream);
                if (headers == null || !headers.TryGetValue("Sec-WebSocket-Key", out string key))
                {
                    client.Close();
                    return;
                }
                Handshake.Accept(stream, key);

                connection = new WebSocketConnection(client, stream, headers);
                lock (_connections)
                    _connections.Add(connection);
                _config(connection);
                connection.OnOpen?.Invoke();
                connection.ReadLoop();
            }
            catch (Exception e)
            {
                connection?.OnError?.Invoke(e);
                connection?.Close();
                if (connection == null)
                    client.Close();
            }
            finally
            {
                if (connection != null)
                    lock (_connections)
                        _connections.Remove(connection);
            }
        }

        public void Dispose()
        {
            _disposed = true;
            try
            {
                _listener.Socket.Close();
            }
            catch
            {
            }
            WebSocketConnection[] open;
            lock (_connections)
                open = _connections.ToArray();
            foreach (var connection in open)
                connection.Close();
        }

        private sealed class SocketHandle : ISocket
        {
            public readonly Socket Socket;

            public SocketHandle(Socket socket)
            {
                Socket = socket;
            }

            public bool NoDelay
            {
                get => Socket.NoDelay;
                set => Socket.NoDelay = value;
            }
        }
    }

    internal static class Handshake
    {
        private const string Guid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        /// <summary>Reads the HTTP upgrade request; null when it isn't one.</summary>
        public static Dictionary<string, string> Read(Stream stream)
        {
            var request = new List<byte>();
            while (request.Count < 16384)
            {
                int b = stream.ReadByte();
                if (b < 0)
                    return null;
                request.Add((byte)b);
                int n = request.Count;
                if (n >= 4 && request[n - 4] == '\r' && request[n - 3] == '\n' && request[n - 2] == '\r' && request[n - 1] == '\n')
                    break;
            }
            string[] lines = Encoding.ASCII.GetString(request.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0 || !lines[0].StartsWith("GET ", StringComparison.Ordinal))
                return null;

            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            return headers;
        }

        public static void Accept(Stream stream, string key)
        {
            string accept;
            using (var sha1 = SHA1.Create())
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + Guid)));
            byte[] response = Encoding.ASCII.GetBytes(
                "HTTP/1.1 101 Switching Protocols\r\n" +
                "Upgrade: websocket\r\n" +
                "Connection: Upgrade\r\n" +
                "Sec-WebSocket-Accept: " + accept + "\r\n\r\n");
            stream.Write(response, 0, response.Length);
            stream.Flush();
        }
    }

    internal sealed class WebSocketConnection : IWebSocketConnection, IWebSocketConnectionInfo
    {
        private const int Continuation = 0, Text = 1, Binary = 2, CloseFrame = 8, Ping = 9, Pong = 10;

        private readonly Socket _socket;
        private readonly Stream _stream;
        private readonly object _writeLock = new object();
        private int _closed;

        public WebSocketConnection(Socket socket, Stream stream, IDictionary<string, string> headers)
        {
            _socket = socket;
            _stream = stream;
            Headers = headers;
            ClientIpAddress = ((IPEndPoint)socket.RemoteEndPoint).Address.ToString();
        }

        public Action OnOpen { get; set; }
        public Action OnClose { get; set; }
        public Action<Exception> OnError { get; set; }
        public Action<byte[]> OnBinary { get; set; }
        public Action<string> OnMessage { get; set; }

        public IWebSocketConnectionInfo ConnectionInfo => this;
        public string ClientIpAddress { get; }
        public IDictionary<string, string> Headers { get; }

        public bool IsAvailable => _closed == 0 && _socket.Connected;

        /// <summary>Reads frames until the peer closes; whole messages go to OnBinary or OnMessage.</summary>
        public void ReadLoop()
        {
            var message = new MemoryStream();
            int messageType = 0;
            while (IsAvailable)
            {
                int first = _stream.ReadByte();
                int second = _stream.ReadByte();
                if (first < 0 || second < 0)
                    break;

                bool fin = (first & 0x80) != 0;
                int opcode = first & 0x0F;
                bool masked = (second & 0x80) != 0;
                long length = second & 0x7F;
                if (length == 126)
                    { byte[] l = ReadExactly(2); length = (l[0] << 8) | l[1]; }
                else if (length == 127)
                {
                    byte[] l = ReadExactly(8);
                    length = 0;
                    for (int i = 0; i < 8; i++)
                        length = (length << 8) | l[i];
                }
                byte[] mask = masked ? ReadExactly(4) : null;
                byte[] payload = ReadExactly((int)length);
                if (masked)
                    for (int i = 0; i < payload.Length; i++)
                        payload[i] ^= mask[i % 4];

                switch (opcode)
                {
                    case Ping:
                        SendFrame(Pong, payload);
                        break;
                    case Pong:
                        break;
                    case CloseFrame:
                        Close();
                        return;
                    case Text:
                    case Binary:
                    case Continuation:
                        if (opcode != Continuation)
                        {
                            messageType = opcode;
                            message.SetLength(0);
                        }
                        message.Write(payload, 0, payload.Length);
                        if (fin && messageType == Binary)
                            OnBinary?.Invoke(message.ToArray());
                        else if (fin && messageType == Text)
                            OnMessage?.Invoke(Encoding.UTF8.GetString(message.ToArray()));
                        break;
                }
            }
            Close();
        }

        private byte[] ReadExactly(int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(data, read, count - read);
                if (n <= 0)
                    throw new IOException("Connection closed");
                read += n;
            }
            return data;
        }

        public void Send(byte[] message)
        {
            if (IsAvailable)
                SendFrame(Binary, message);
        }

        private void SendFrame(int opcode, byte[] payload)
        {
            var frame = new MemoryStream(payload.Length + 10);
            frame.WriteByte((byte)(0x80 | opcode));
            if (payload.Length < 126)
                frame.WriteByte((byte)payload.Length);
            else if (payload.Length <= ushort.MaxValue)
            {
                frame.WriteByte(126);
                frame.WriteByte((byte)(payload.Length >> 8));
                frame.WriteByte((byte)payload.Length);
            }
            else
            {
                frame.WriteByte(127);
                for (int i = 7; i >= 0; i--)
                    frame.WriteByte((byte)((long)payload.Length >> (8 * i)));
            }
            frame.Write(payload, 0, payload.Length);
            byte[] bytes = frame.ToArray();
            lock (_writeLock)
            {
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
        }

        public void Close()
        {
            if (Interlocked.Exchange(ref _closed, 1) != 0)
                return;
            try
            {
                SendFrame(CloseFrame, new byte[0]);
                _socket.Shutdown(SocketShutdown.Both);
            }
            catch
            {
            }
            _socket.Close();
            OnClose?.Invoke();
        }
    }
}
