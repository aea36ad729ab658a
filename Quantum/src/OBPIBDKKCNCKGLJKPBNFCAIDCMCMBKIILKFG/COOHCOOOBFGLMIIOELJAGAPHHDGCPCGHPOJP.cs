/*
 * Handles a message by clearing a flag on one room user and broadcasting that change to the room.
 * It resolves the session's object, that object's room, and the caller's own room user found by
 * name, returning silently when any of them is null. A value read from the session object then
 * decides whose flag is cleared: the caller's own, or that of another room user looked up by that
 * value. The message argument m is never read.
 */
using System.Runtime.CompilerServices;

namespace OBPIBDKKCNCKGLJKPBNFCAIDCMCMBKIILKFG
{
    public class COOHCOOOBFGLMIIOELJAGAPHHDGCPCGHPOJP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            if (GetSessionUser(e) == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room =
                e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user =
                (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)
                FindByName(
                    room.GetRoomUserManager(),
                    e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (user == null)
            {
                return;
            }

            // The same value is read again for the lookup below. For example, -1 or -5 clears the
            // caller's own flag, while 0 or 7 is used as the key for another room user.
            if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) GetSessionUser(e)).NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH() <=
                -1)
            {
                user.JACEHNDKLIJMADCMGOMNLPMLPLIGCBLEDLDH = false;
                room.SendMessage(
                    new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN(
                        user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, false), false);
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target = room.GetRoomUserManager()
                .AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()
                    .NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH());
            // The other user is changed only when it exists and its
            // IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM flag is set; otherwise nothing is changed or
            // sent.
            if (target == null || !target.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM)
            {
                return;
            }

            target.JACEHNDKLIJMADCMGOMNLPMLPLIGCBLEDLDH = false;
            // Both branches send the same message type, built from the changed user's
            // MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ value and false.
            room.SendMessage(
                new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN(
                    target.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, false), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public COOHCOOOBFGLMIIOELJAGAPHHDGCPCGHPOJP()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionUser(object e)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        /// <summary>
        /// The manager and the name arrive as object and are cast before the lookup, so a
        /// non-string name throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindByName(object e, object m)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(
                (string)m);
        }
    }
}
