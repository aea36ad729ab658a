/*
 * Sends the LoadJukeboxUserMusicItemsComposer, built from the session's room and the session, only
 * when that room is non-null. Otherwise it sends nothing, and the request is dropped without any
 * error.
 */
using Quantum.Communication.Packets;
using LoadJukeboxUserMusicItemsComposer = DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE.CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class GetJukeboxDisksEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() != null)
            {
                session.SendPacket(new LoadJukeboxUserMusicItemsComposer(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC(), session));
            }
        }
    }
}
