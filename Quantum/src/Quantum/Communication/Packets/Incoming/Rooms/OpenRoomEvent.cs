/*
 * Reads the packet's first int as a room id and asks the room session manager to enter that room
 * for the session, passing true.
 */
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    class OpenRoomEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            int roomId = packet.PopInt();
            QuantumEnvironment.GetGame().GetRoomSessionManager().EnterRoom(session, roomId, true);
        }
    }
}
