/*
 * Reads a count followed by that many integer ids. It resolves each id through TraxSoundManager
 * and sends the non-null results in SetJukeboxSongMusicDataComposer, but only if the session has a
 * room.
 */
using System.Collections.Generic;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Outgoing.Rooms.Music;
using TraxMusicData = JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG;
using TraxSoundManager = JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class GetJukeboxSongDataEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var @int = packet.PopInt();
            var list = new List<TraxMusicData>();
            // A zero or negative count skips the loop and leaves the list empty. Ids that resolve
            // to null are dropped, so three ids with one unknown give two entries.
            for (var i = 0; i < @int; i++)
            {
                var item = TraxSoundManager.NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(packet.PopInt());
                if (item != null)
                {
                    list.Add(item);
                }
            }

            // All ids are read before this check, so the whole packet is consumed even when no
            // reply is sent.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() == null)
            {
                return;
            }

            session.SendPacket(new SetJukeboxSongMusicDataComposer(list));
        }
    }
}
