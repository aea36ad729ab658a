using System.Collections.Generic;
using TraxMusicData = JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG;

namespace Quantum.Communication.Packets.Outgoing.Rooms.Music
{
    /// <summary>
    /// The jukebox songs a user asked about (declared nowhere; written from its caller, the song
    /// data request, which passes the songs found): the count, then each song's length.
    /// </summary>
    class SetJukeboxSongMusicDataComposer : ServerPacket
    {
        public SetJukeboxSongMusicDataComposer(List<TraxMusicData> songs) : base(ServerPacketHeader.SetJukeboxSongMusicDataComposer)
        {
            WriteInteger(songs.Count);
            foreach (TraxMusicData song in songs)
            {
                WriteInteger(song.EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI);
            }
        }
    }
}
