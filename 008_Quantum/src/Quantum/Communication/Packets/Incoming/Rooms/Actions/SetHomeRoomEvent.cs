using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms.Actions
{
    class SetHomeRoomEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Returns before the int is read, so a session without a Habbo sets no home room.
            if (session.GetHabbo() == null)
                return;
            session.GetHabbo().SetHomeRoom(packet.PopInt());
        }
    }
}
