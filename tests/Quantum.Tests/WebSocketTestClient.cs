using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Quantum.Tests
{
    /// <summary>
    /// A WebSocket client for the tests: opens the upgrade on the game's WebSocket port, sends game
    /// packets as masked binary frames and web events as text frames, and reads the server's frames.
    /// </summary>
    public sealed class WebSocketTestClient : IDisposable
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly List<byte> _packets = new List<byte>();

        public WebSocketTestClient(int port)
        {
            _client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 };
            _stream = _client.GetStream();
            byte[] request = Encoding.ASCII.GetBytes(
                "GET / HTTP/1.1\r\nHost: 127.0.0.1:" + port + "\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                "Sec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\nSec-WebSocket-Version: 13\r\n" +
                "Origin: http://localhost\r\nCache-Control: no-cache\r\nUser-Agent: test\r\n\r\n");
            _stream.Write(request, 0, request.Length);
            string response = "";
            while (!response.EndsWith("\r\n\r\n"))
                response += (char)ReadExactly(1)[0];
            Assert.StartsWith("HTTP/1.1 101", response);
        }

        /// <summary>A game packet, as a binary frame.</summary>
        public void Send(short header, params object[] values) => SendFrame(0x82, GameTestClient.Frame(header, values));

        /// <summary>A web event, as the text <c>{"MEVENT":id,"MDATA":"data"}</c>.</summary>
        public void SendWebEvent(int id, string data) =>
            SendFrame(0x81, Encoding.UTF8.GetBytes("{\"MEVENT\":" + id + ",\"MDATA\":\"" + data + "\"}"));

        /// <summary>The next whole server frame's payload, as text.</summary>
        public string ReadText() => Encoding.UTF8.GetString(ReadFrame(out _));

        /// <summary>The next game packet of the server's binary frames (one frame may hold several); text frames are passed over.</summary>
        public GameTestClient.Packet Receive()
        {
            while (_packets.Count < PacketEnd)
            {
                byte[] payload = ReadFrame(out int kind);
                if (kind == 2)
                    _packets.AddRange(payload);
            }
            byte[] frame = _packets.GetRange(4, PacketEnd - 4).ToArray();
            _packets.RemoveRange(0, PacketEnd);
            return new GameTestClient.Packet((short)((frame[0] << 8) | frame[1]), frame);
        }

        /// <summary>Where the first held packet ends (its 4-byte length read), or past any count while that is not yet whole.</summary>
        private int PacketEnd => _packets.Count < 4 ? int.MaxValue : 4 + ((_packets[0] << 24) | (_packets[1] << 16) | (_packets[2] << 8) | _packets[3]);

        /// <summary>The next whole server frame's payload and its kind (1 text, 2 binary).</summary>
        private byte[] ReadFrame(out int kind)
        {
            byte[] head = ReadExactly(2);
            kind = head[0] & 0x0f;
            int length = head[1];
            if (length == 126)
            {
                byte[] extended = ReadExactly(2);
                length = (extended[0] << 8) | extended[1];
            }
            return ReadExactly(length);
        }

        /// <summary>The server's text frames until one that starts with the prefix.</summary>
        public string ReadTextStartingWith(string prefix)
        {
            for (;;)
            {
                string text = ReadText();
                if (text.StartsWith(prefix))
                    return text;
            }
        }

        private byte[] ReadExactly(int count)
        {
            byte[] data = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = _stream.Read(data, read, count - read);
                Assert.True(n > 0, "connection closed");
                read += n;
            }
            return data;
        }

        /// <summary>A masked client frame of the given kind (0x81 text, 0x82 binary).</summary>
        private void SendFrame(byte kind, byte[] payload)
        {
            byte[] mask = { 1, 2, 3, 4 };
            var frame = new List<byte> { kind, (byte)(0x80 | payload.Length) };
            frame.AddRange(mask);
            frame.AddRange(payload.Select((b, i) => (byte)(b ^ mask[i % 4])));
            _stream.Write(frame.ToArray(), 0, frame.Count);
        }

        public void Dispose() => _client.Dispose();
    }
}
