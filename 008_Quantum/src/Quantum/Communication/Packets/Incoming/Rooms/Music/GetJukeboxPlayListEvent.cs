using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Outgoing.Rooms.Music;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class GetJukeboxPlayListEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var room = session.GetHabbo().GetRoom();
            if (room == null)
            {
                return;
            }

            var traxManager = room.GetTraxManager();
            if (traxManager == null)
            {
                return;
            }

            if (!traxManager.IsPlaying())
            {
                return;
            }

            session.SendPacket(new SetJukeboxPlayListComposer(room));
        }
    }
}
