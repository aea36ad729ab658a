/*
 * Replies with a room's banned-user list. The room is the client's current room, taken from the
 * user object rather than from the packet, so the packet body is never read. The room must pass
 * NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ with the client, true and false. If the room has no banned
 * users, the client gets no reply at all.
 */
using Quantum.Communication;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Rooms.Settings;
using Quantum.Core;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Game.Modding.Options
{
    internal partial class GetRoomBannedUsersEvent : IPacketEvent
    {
        public GetRoomBannedUsersEvent()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AttachHandler(this);
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            // The user object's MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN check must pass before the
            // current room is looked up.
            if (!src.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return;
            }

            Room room = src.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(src, true, false))
            {
                return;
            }

            if (room.GetBannedUsers().Count > 0)
            {
                src.SendPacket(new GetRoomBannedUsersComposer(room));
            }
        }
    }
}
