/*
 * Forwards the session and the packet to the room session manager's HandleRoomDataRequest, without
 * reading or checking anything first, so it receives the packet unread.
 */
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    internal class GetRoomDataEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            QuantumEnvironment.GetGame().GetRoomSessionManager().HandleRoomDataRequest(session, packet);
        }
    }
}
