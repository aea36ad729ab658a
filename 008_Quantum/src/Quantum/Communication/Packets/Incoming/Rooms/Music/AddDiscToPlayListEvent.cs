using Quantum.Communication.Packets;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class AddDiscToPlayListEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var @int = packet.PopInt();
            packet.PopInt();
            var room = session.GetHabbo().GetRoom();
            if (room == null)
            {
                return;
            }

            if (!room.CheckRights(session))
            {
                return;
            }

            var item = session.GetHabbo().GetInventoryComponent().GetItem(@int);
            if (item == null)
            {
                return;
            }

            room.GetTraxManager().AddDisc(item, session);
        }
    }
}
