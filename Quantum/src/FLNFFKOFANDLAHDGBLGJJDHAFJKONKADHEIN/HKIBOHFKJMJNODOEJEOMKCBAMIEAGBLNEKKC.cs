/*
 * Handles one incoming request by running two checks on the session's user and replying to that
 * same session only when both allow it. The first check must return true, and the second, which
 * takes the user's current room, must return false. Any other outcome ends the handler with no
 * reply. The static helpers wrap each cast, so the handler body passes untyped objects between
 * them.
 */
namespace FLNFFKOFANDLAHDGBLGJJDHAFJKONKADHEIN
{
    internal partial class HKIBOHFKJMJNODOEJEOMKCBAMIEAGBLNEKKC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM Packet)
        {
            // GetHabbo returns the same object as Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(),
            // here cast to the user type. A false result returns before the room is fetched or
            // anything is sent.
            if (!((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(Session)).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
                return;

            // The room passed in comes from the user through GetCurrentRoom. A true result ends
            // the handler just as quietly as the first check.
            if (Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().DOBBCEBKJIENJLFNHJKOENBEBKMMPJHKFLLK((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetCurrentRoom(GetHabbo(Session))))
                return;

            // Reached only when the first check passed and the room check failed. The
            // argument-less composer goes to this session alone.
            SendComposer(Session, new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HKIBOHFKJMJNODOEJEOMKCBAMIEAGBLNEKKC()
        {
            // The static call runs first on every construction. fud, called next, has an empty
            // body, so it adds nothing after it.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            fud((object)this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        /// <summary>
        /// Casting either argument to a type it does not have throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void fud(object instance)
        {
        }
    }
}
