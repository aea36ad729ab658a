/*
 * Turns a room user to face a tile read from the packet, without moving the user. The room is
 * found from the session, and the user is found either by the session's GetId or by the
 * NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH value. The request is dropped for a missing or flagged
 * user, or when the requested tile is the user's current tile. When every check passes, the
 * direction from Rotation.Calculate goes to the user, with both extra arguments false.
 */
using System.Runtime.CompilerServices;

namespace ABHMHKJHHKNCIOCKOAIHAMFOLKAGEIJKEJIB
{
    class LookToEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // room is only assigned when the lookup succeeds, so the early return below must come
            // before any use of it.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user;
            // A value of -1 or below means the session's own GetId selects the user; any other
            // value is used directly as the lookup key.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH() <= -1)
            {
                user = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            }
            else
            {
                user = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)room.GetRoomUserManager().AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH());
            }

            if (user == null || user.LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP)
            {
                return;
            }

            // This call runs before the packet is read and before the later checks, so it happens
            // even when the request is then dropped.
            user.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

            // The two ints are read in this order, x first and then y.
            int x = packet.PopInt();
            int y = packet.PopInt();

            // Both coordinates test the same flag, so currentX and currentY always come from one
            // pair: KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB/EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC when
            // it is set, NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK/JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ
            // otherwise.
            int currentX = user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL ? user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB : user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
            int currentY = user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL ? user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC : user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;

            if (user.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() || user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
            {
                return;
            }

            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KLLCOINIPCMIMIKCDLEDJAFCCCHCABIAKPPH())
            {
                return;
            }

            // A request for the user's own tile, for example (5,3) while standing on (5,3), is
            // dropped before Rotation.Calculate is given two equal points.
            if (currentX == x && currentY == y)
            {
                return;
            }

            user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(currentX, currentY, x, y), false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LookToEvent()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
