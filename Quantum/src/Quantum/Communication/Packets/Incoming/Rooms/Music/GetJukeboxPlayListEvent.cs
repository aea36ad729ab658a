/*
 * Sends the SetJukeboxPlayListComposer for the session's room. It returns without replying when
 * there is no room or when the room's traxManager value is null.
 */
using Quantum.Communication.Packets;
using SetJukeboxPlayListComposer = DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class GetJukeboxPlayListEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            // The composer is built from the room alone, so this value only decides whether a
            // reply is sent.
            var traxManager = room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE();
            if (traxManager == null)
            {
                return;
            }

            session.SendPacket(new SetJukeboxPlayListComposer(room));
        }
    }
}
