/*
 * Accepts a packet and does nothing with it, so the packet's contents are never read.
 */
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;

namespace Quantum.Communication.Packets.Incoming.Rooms.Actions
{
    internal class NoOpPacketEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
        }
    }
}
