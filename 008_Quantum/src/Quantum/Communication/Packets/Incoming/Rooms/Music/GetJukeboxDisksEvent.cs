using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Outgoing.Rooms.Music;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class GetJukeboxDisksEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session.GetHabbo().GetRoom() != null)
            {
                session.SendPacket(new LoadJukeboxUserMusicItemsComposer(session.GetHabbo().GetRoom()));
            }
        }
    }
}
