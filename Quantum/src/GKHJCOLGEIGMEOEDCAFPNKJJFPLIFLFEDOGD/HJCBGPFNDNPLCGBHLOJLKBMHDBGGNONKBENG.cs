/*
 * Handles a request for the session's current room. It checks that the session's user is in a
 * room, then gets that room through the same user. It sends the session an EIOCN... message built
 * from the room only when the room's NHEI... call returns true for this session. The packet
 * argument is never read. The constructor runs Initialize and then gsi on each new instance.
 */
namespace GKHJCOLGEIGMEOEDCAFPNKJJFPLIFLFEDOGD
{
    internal partial class HJCBGPFNDNPLCGBHLOJLKBMHDBGGNONKBENG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // GetUser and IsInRoom take object and cast it inside, so a session or user of any
            // other runtime type throws InvalidCastException here instead of returning false.
            if (!IsInRoom(GetUser(session)))
            {
                return;
            }

            // The room comes from a separate call on the user, not from the IsInRoom flag, which
            // is why it gets its own null check below.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            if (room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session))
            {
                // A false result from NHEI... ends the call with nothing sent to the client.
                session.SendMessage(new GJCCKJDFKHNOIGJPMBHNHIOLANKGGEKJAOEI.EIOCNNFEBCGLCENOKDOAJIHPLCLGCBILLKAC(room));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HJCBGPFNDNPLCGBHLOJLKBMHDBGGNONKBENG()
        {
            // Initialize must run before gsi, which receives the already constructed instance.
            Initialize();
            gsi(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUser(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInRoom(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gsi(object instance)
        {
        }
    }
}
