/*
 * Turns raw socket bytes into framed client packets and passes them to subscribed handlers on a
 * background task. HandlePacketData appends incoming bytes after any leftover partial packet in
 * _buffer. ParseBuffer then reads 4-byte length prefixes, decrypts through the client's RC4Client
 * when one is set, and passes each complete packet to EnqueuePacket. The queue, _packetCount,
 * _previousPacketId and _processTask are guarded by locking on _packets. ProcessPackets drains the
 * queue one packet at a time and raises OnNewPacket outside the lock, while parse failures
 * disconnect the connection.
 */
using log4net;
using System;
using System.IO;
using System.Threading;
using EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL;
using Quantum.Communication;
using Quantum.Communication.Interfaces;
using Quantum.Utilities;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Quantum.Network
{
    public partial class GamePacketParser : IDataParser, IDisposable, ICloneable
    {
        private static readonly ILog Log;
        #region "Properties"
        /// <summary>
        /// True while bytes of an incomplete packet, kept from an earlier call, sit at the start of
        /// _buffer.
        /// </summary>
        public bool HasBufferData => _bufferPos > 0;
        #endregion
        #region "Fields"
        private HandlePacket _onNewPacket;
        private readonly GameClient _client;
        private readonly ConnectionInformation _connection;
        /// <summary>
        /// Header of the last queued packet; a repeat of it before the client has a Habbo causes a
        /// disconnect.
        /// </summary>
        private short _previousPacketId;
        private int _bufferPos;
        /// <summary>
        /// Packets queued but not yet handled; more than 100 pending at once disconnects the
        /// client.
        /// </summary>
        private int _packetCount;
        private Queue<ClientPacket> _packets;
        private byte[] _buffer;
        private MemoryStream _stream;
        private BinaryReader _reader;
        private Task _processTask;
        #endregion
        #region "Delegates"
        public delegate void HandlePacket(ClientPacket message);
        #endregion
        #region "Events"
        public event HandlePacket OnNewPacket
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Subscribing and unsubscribing use a compare-exchange loop that retries until no
                // other thread replaced the delegate in between, so concurrent changes are not
                // lost and no lock is needed.
                HandlePacket previous;
                HandlePacket current = _onNewPacket;
                do
                {
                    previous = current;
                    current = Interlocked.CompareExchange(ref _onNewPacket,
                        (HandlePacket)Delegate.Combine(previous, value), previous);
                } while (current != previous);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                HandlePacket previous;
                var current = _onNewPacket;
                do
                {
                    previous = current;
                    current = Interlocked.CompareExchange(ref _onNewPacket,
                        (HandlePacket)Delegate.Remove(previous, value), previous);

                } while (current != previous);
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShiftBuffer(int offset, int count)
        {
            // Moves the unparsed tail starting at offset to the front of _buffer so the next call
            // can append after it; a count of zero leaves the buffer alone.
            if (count > 0)
                Buffer.BlockCopy(_buffer, offset, _buffer, 0, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandlePacketData(int length, byte[] data)
        {
            if (_connection.IsConnected())
            {
                try
                {
                    if (length > 0)
                    {
                        // New bytes go after any leftover partial packet, so ParseBuffer sees
                        // leftovers plus new bytes as one run from the start.
                        Buffer.BlockCopy(data, 0, _buffer,
                            HasBufferData ? _bufferPos : 0,
                            length);

                        ParseBuffer(length);
                    }

                    if (_connection.IsConnected())
                    {
                        // At most one processing task runs at a time. A finished task is replaced,
                        // and a running one, which has not yet found the queue empty, will drain
                        // what was just queued.
                        lock (_packets)
                            if (_processTask == null || _processTask.IsCompleted)
                                _processTask = Task.Factory.StartNew(ProcessPackets, TaskCreationOptions.PreferFairness);
                    }
                }
                catch (Exception)
                {
                    // Any failure in copying or parsing, such as data that does not fit in
                    // _buffer, ends the connection.
                    _connection.Disconnect();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseBuffer(int length)
        {
            // Bytes available from the buffer start: the new data plus the leftovers.
            var dataLength = length + _bufferPos;

            try
            {
                while (_connection.IsConnected() && dataLength - _stream.Position > 0)
                {
                    var position = Convert.ToInt32(_stream.Position);
                    var remaining = Convert.ToInt32(dataLength - position);

                    // Six bytes is the smallest frame, a 4-byte length plus a 2-byte header;
                    // anything shorter is kept for the next call.
                    if (remaining < 6)
                    {
                        _bufferPos = dataLength - position;
                        ShiftBuffer(position, Convert.ToInt32(dataLength - position));
                        break;
                    }

                    var lengthBytes = _reader.ReadBytes(4);

                    // The cipher state is saved before decrypting the length so it can be rewound
                    // if the body has not fully arrived; otherwise the same length bytes would be
                    // decrypted with an advanced keystream next time.
                    _client.RC4Client?.SaveState();
                    _client.RC4Client?.Parse(ref lengthBytes);

                    var packetLength = HabboEncoding.DecodeInt32(lengthBytes);

                    // The length covers header and body, so a value below 2 has no room for a
                    // header; both bounds throw into the catch, which disconnects.
                    if (packetLength < 2 || packetLength > SocketBufferSettings.MaxMessageSize)
                        throw new Exception(string.Empty);

                    // Example: 20 bytes available, position 10, remaining 10, length 8; since 8 >
                    // 6, the 10 bytes are moved to the front and _bufferPos becomes 10.
                    if (packetLength > remaining - 4)
                    {
                        _client.RC4Client?.RestoreState();
                        _bufferPos = dataLength - position;
                        ShiftBuffer(position, Convert.ToInt32(dataLength - position));
                        break;
                    }

                    _bufferPos = 0;

                    var packetData = _reader.ReadBytes(packetLength);

                    _client.RC4Client?.Parse(ref packetData);

                    var header = HabboEncoding.DecodeInt16(packetData, 0);

                    // A false result means the client was disconnected, so parsing stops.
                    if (!EnqueuePacket(new ClientPacket(header, packetData)))
                        break;
                }
            }
            catch
            {
                _connection.Disconnect();
            }
            finally
            {
                if (_stream != null)
                {
                    // Rewinding lets the next call read from the buffer start, where leftovers
                    // were moved.
                    _stream.Position = 0;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EnqueuePacket(ClientPacket packet)
        {
            var packets = _packets;
            var lockTaken = false;

            try
            {
                Monitor.Enter(packets, ref lockTaken);

                // The count rises here and falls only after a handler has run, so it limits how
                // many packets are pending at once.
                if (++_packetCount > 100)
                {
                    _connection.Disconnect();
                    Log.Info("Client " + _connection.IpAddress + " disconnected. Too many packets");
                    return false;
                }

                if (_packets.Count > SocketBufferSettings.MaxQueuedPackets)
                    return true;

                // Before login, two consecutive packets with the same header are treated as
                // repeated traffic.
                if (_previousPacketId == packet.Id && _client.GetHabbo() == null)
                {
                    _connection.Disconnect();
                    Log.Info("Client " + _connection.IpAddress + " disconnected for repeating packets.");
                    return false;
                }

                _previousPacketId = packet.Id;

                _packets.Enqueue(packet);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(packets);
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessPackets()
        {
            do
            {
                ClientPacket packet;
                var packets = _packets;
                var lockTaken = false;

                try
                {
                    Monitor.Enter(packets, ref lockTaken);

                    if (!_connection.IsConnected())
                        return;

                    if (_packets.Count == 0)
                    {
                        // Clearing _processTask under the lock lets HandlePacketData start a new
                        // task for packets queued after this one found the queue empty.
                        _processTask = null;
                        return;
                    }

                    packet = _packets.Dequeue();
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(packets);
                }

                // The handler is read once and invoked outside the lock, so a slow handler does
                // not block enqueuing.
                var handler = _onNewPacket;
                handler?.Invoke(packet);

                lock (packets) _packetCount--;
            } while (_connection.IsConnected());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Releases the reader and stream and drops the buffer; the fields are nulled so later
            // null checks treat them as gone.
            if (_packets != null)
                _packets.Clear();

            if (_reader != null)
                _reader.Dispose();

            _buffer = null;

            if (_stream != null)
                _stream.Dispose();

            _reader = null;
            _stream = null;

            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Only the client and connection are passed, so the copy starts without this parser's
            // buffered bytes or queue.
            return new GamePacketParser(_client, _connection);
        }

        static GamePacketParser()
        {
            // Logger for the disconnect messages written by EnqueuePacket.
            Log = LogManager.GetLogger("Quantum.Network.GamePacketParser");
        }
    }
}
