using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Quantum.Tests
{
    /// <summary>
    /// A game client for the tests: frames packets the way the game's parser reads them (4-byte
    /// length, 2-byte header, body of big-endian ints, length-prefixed UTF-8 strings and one-byte
    /// booleans) and reads the server's answers back in the same form.
    /// </summary>
    public sealed class GameTestClient : IDisposable
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;

        public GameTestClient(int port)
        {
            _client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 };
            _stream = _client.GetStream();
        }

        /// <summary>How long (ms) a read waits for the server.</summary>
        public int ReceiveTimeout { set => _client.ReceiveTimeout = value; }

        public static byte[] Frame(short header, params object[] values)
        {
            var body = new List<byte> { (byte)(header >> 8), (byte)header };
            foreach (object value in values)
            {
                switch (value)
                {
                    case int i: body.AddRange(Int(i)); break;
                    case bool b: body.Add(b ? (byte)1 : (byte)0); break;
                    case string s:
                        byte[] text = Encoding.UTF8.GetBytes(s);
                        body.Add((byte)(text.Length >> 8));
                        body.Add((byte)text.Length);
                        body.AddRange(text);
                        break;
                    case byte[] raw: body.AddRange(raw); break;
                    default: throw new ArgumentException("cannot write " + value);
                }
            }
            body.InsertRange(0, Int(body.Count));
            return body.ToArray();
        }

        private static byte[] Int(int value) =>
            new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };

        public void Send(short header, params object[] values) => SendRaw(Frame(header, values));

        public void SendRaw(byte[] data)
        {
            _stream.Write(data, 0, data.Length);
            _stream.Flush();
        }

        /// <summary>The next packet the server sends: its header and a reader over its body.</summary>
        public Packet Receive()
        {
            byte[] length = ReadExactly(4);
            byte[] frame = ReadExactly((length[0] << 24) | (length[1] << 16) | (length[2] << 8) | length[3]);
            return new Packet((short)((frame[0] << 8) | frame[1]), frame);
        }

        private byte[] ReadExactly(int count)
        {
            byte[] data = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = _stream.Read(data, read, count - read);
                if (n <= 0)
                    throw new IOException("connection closed");
                read += n;
            }
            return data;
        }

        public void Dispose() => _client.Close();

        public sealed class Packet
        {
            private readonly byte[] _frame;
            private int _position = 2;

            public readonly short Header;

            public Packet(short header, byte[] frame)
            {
                Header = header;
                _frame = frame;
            }

            public int ReadInt()
            {
                int value = (_frame[_position] << 24) | (_frame[_position + 1] << 16) | (_frame[_position + 2] << 8) | _frame[_position + 3];
                _position += 4;
                return value;
            }

            public string ReadString()
            {
                int length = (_frame[_position] << 8) | _frame[_position + 1];
                string value = Encoding.UTF8.GetString(_frame, _position + 2, length);
                _position += 2 + length;
                return value;
            }

            public bool ReadBoolean() => _frame[_position++] == 1;

            public int Remaining => _frame.Length - _position;
        }
    }
}
