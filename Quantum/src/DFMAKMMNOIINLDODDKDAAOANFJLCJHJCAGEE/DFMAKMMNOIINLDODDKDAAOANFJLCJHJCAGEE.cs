using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP;

namespace DFMAKMMNOIINLDODDKDAAOANFJLCJHJCAGEE
{
    /// <summary>
    /// What the room's jukebox plays now (declared nowhere; written from its caller, the room's
    /// trax manager, on a change of track and on a stop): the disc's song id and its place in the
    /// playlist, and how far into the song it is; -1, -1 and 0 while nothing plays.
    /// </summary>
    internal class LKJDPJGMOHBANHCPPLPJDJAICAECOLGKHAPO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LKJDPJGMOHBANHCPPLPJDJAICAECOLGKHAPO(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LKJDPJGMOHBANHCPPLPJDJAICAECOLGKHAPO)
        {
            RoomTraxManager trax = room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE();
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF disc = trax.IsPlaying() ? trax.GetCurrentlyPlaying() : null;
            if (disc == null)
            {
                WriteInteger(-1);
                WriteInteger(-1);
                WriteInteger(0);
                return;
            }
            WriteInteger(disc.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN());
            WriteInteger(trax.IndexOf(disc));
            WriteInteger(trax.TimeIntoSong());
        }
    }

    /// <summary>
    /// The room's jukebox playlist (declared nowhere; written from its caller, the room's trax
    /// manager, after a disc is added or taken out): its capacity, then the count and each disc's
    /// item id and song id, in playing order.
    /// </summary>
    internal class JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA)
        {
            RoomTraxManager trax = room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE();
            List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> discs = trax.GetSongs();
            WriteInteger(trax.Capacity);
            WriteInteger(discs.Count);
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF disc in discs)
            {
                WriteInteger(disc.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteInteger(disc.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN());
            }
        }
    }

    /// <summary>
    /// A user's music discs the room's playlist doesn't hold (declared nowhere; written from its
    /// caller, the room's trax manager, after the playlist changed): the count, then each disc's
    /// item id and song id.
    /// </summary>
    internal class CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG)
        {
            List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> discs = room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE().GetUserSongs(session);
            WriteInteger(discs.Count);
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF disc in discs)
            {
                WriteInteger(disc.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteInteger(disc.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN());
            }
        }
    }
}
