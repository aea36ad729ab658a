/*
 * Holds, for one client build and platform, the mapping between numeric packet ids and the
 * server's header enums, reads the fields of an incoming packet body, and answers latency tests.
 * Revision maps incoming ids to PacketEventEntry values and outgoing header enums to ids, and
 * keeps the PacketHandler built by CreateHandler. GetOutgoingHeader reads the map given to
 * SetOutgoingHeaders, so that call has to come first. ClientMessage moves one cursor through its
 * body as each Read method consumes bytes, so fields must be read in the order they were written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Handlers;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing;
using Quantum.Communication.Packets.Outgoing.Misc;
using Quantum.HabboHotel.GameClients;
using Quantum.Utilities;

namespace Quantum.Communication.Packets
{
    public partial class Revision
    {
        public readonly int Build;
        public readonly ClientPlatform ClientPlatform;

        /// <summary>
        /// Keyed by the id that arrives on the wire; each entry carries the enum header and an
        /// optional event.
        /// </summary>
        private Dictionary<short, PacketEventEntry> _incomingEvents;
        private Dictionary<ServerPacketHeader, short> _outgoingHeaders;
        private PacketHandler _handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Revision(int build, ClientPlatform clientPlatform)
        {
            Build = build;
            ClientPlatform = clientPlatform;
            _incomingEvents = new Dictionary<short, PacketEventEntry>(100);
            // Runs last in the constructor so the handler is built once Build and ClientPlatform
            // are set.
            ReloadHandler();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasHandler()
        {
            return _handler != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetEvent(short header, out PacketEventEntry entry)
        {
            return _incomingEvents.TryGetValue(header, out entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public short GetOutgoingHeader(ServerPacketHeader header)
        {
            {
                // Headers with no id for this revision give 0 rather than an error.
                if (!_outgoingHeaders.TryGetValue(header, out short id))
                {
                    return 0;
                }
                return id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterEvent(ClientPacketHeader header, short id, IPacketEvent packetEvent = null)
        {
            // Dictionary.Add throws if the id is already present, so each id can be registered
            // only once through this method.
            _incomingEvents.Add(id, new PacketEventEntry(header, packetEvent));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterEvents(Dictionary<ClientPacketHeader, short> headers)
        {
            foreach (var header in headers)
            {
                // Ids already present are skipped, so entries registered earlier, such as those
                // with an event, keep their event and no duplicate-key exception is raised.
                if (!_incomingEvents.ContainsKey(header.Value))
                {
                    RegisterEvent(header.Key, header.Value);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetOutgoingHeaders(Dictionary<ServerPacketHeader, short> headers)
        {
            _outgoingHeaders = headers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PacketHandler GetHandler()
        {
            return _handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadHandler()
        {
            // Replaces the current handler with a new one; callers that kept the old instance from
            // GetHandler still hold it.
            _handler = CreateHandler();
        }
    }
}

namespace Quantum.Communication.Packets.Incoming
{
    public struct PacketEventEntry
    {
        public readonly ClientPacketHeader Header;
        public readonly IPacketEvent Event;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PacketEventEntry(ClientPacketHeader header, IPacketEvent packetEvent)
        {
            Header = header;
            Event = packetEvent;
        }
    }

    public class ClientMessage
    {
        private byte[] _body;
        public readonly short Id;
        /// <summary>
        /// Index of the next unread byte in _body; it never goes past _body.Length through
        /// ReadString or ReadBytes.
        /// </summary>
        private int _pointer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemainingLength()
        {
            return _body.Length - _pointer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string body = QuantumEnvironment.GetDefaultEncoding().GetString(_body);
            // Control characters 0 to 13 are shown as their code, so a byte of 2 prints as "[2]"
            // and the body stays readable in one log line.
            for (int i = 0; i <= 13; i++)
            {
                body = body.Replace(((char)i).ToString(), "[" + i + "]");
            }
            return "[" + Id + "] BODY: " + body;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RemainingToString()
        {
            // Uses PlainReadBytes, so the cursor does not move and later reads still see the same
            // bytes.
            string body = QuantumEnvironment.GetDefaultEncoding().GetString(PlainReadBytes(RemainingLength()));
            for (int i = 0; i <= 13; i++)
            {
                body = body.Replace(((char)i).ToString(), "[" + i + "]");
            }
            return "[" + Id + "] Remaining: " + body;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadBytes(int length)
        {
            // Asks beyond the body are cut down to what is left: with 3 bytes left, ReadBytes(10)
            // returns 3 bytes.
            if (length > RemainingLength())
            {
                length = RemainingLength();
            }

            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = _body[_pointer++];
            }
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] PlainReadBytes(int length)
        {
            if (length > RemainingLength())
            {
                length = RemainingLength();
            }

            byte[] data = new byte[length];
            // Copies from a local position instead of _pointer, so this is a peek that leaves the
            // cursor in place.
            for (int i = 0, position = _pointer; i < length; i++, position++)
            {
                data[i] = _body[position];
            }
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadString()
        {
            string result = string.Empty;
            // With fewer than 2 bytes left there is no length prefix, so an empty string comes
            // back and nothing is consumed.
            if (RemainingLength() < 2)
            {
                return result;
            }

            short length = HabboEncoding.DecodeInt16(_body, _pointer);
            _pointer += 2;

            // A negative length or one longer than what remains consumes the rest of the body, so
            // later reads find nothing left.
            if (length < 0 || length > RemainingLength())
            {
                _pointer = _body.Length;
                return result;
            }

            // A decoding failure is ignored and yields an empty string; the cursor still moves
            // past the declared length. With 5 bytes left and a prefix of 3, the string uses 3
            // bytes and the cursor moves 5 in all.
            try
            {
                result = QuantumEnvironment.GetDefaultEncoding().GetString(_body, _pointer, (int)length);
            }
            catch
            {
            }
            _pointer += length;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadBoolean()
        {
            // Only a byte equal to 1 counts as true; any other value is false.
            return _body[_pointer++] == Convert.ToChar(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadInt()
        {
            int value = HabboEncoding.DecodeInt32(_body, _pointer);
            _pointer += 4;
            return value;
        }
    }
}

namespace Quantum.Communication.Packets.Incoming.Misc
{
    internal class LatencyTestEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientMessage packet)
        {
            // The id is sent back unchanged so the client can match the response to its test.
            int id = packet.ReadInt();
            session.SendMessage(new LatencyResponseComposer(id));
        }
    }
}
