/*
 * Answers a client's request for its user info by sending one message, built from the session's
 * user object, back to the same session.
 */
namespace Quantum.Communication.Packets.Incoming
{
    internal partial class UserInfoRequestEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // No null check comes first, so a session without a user object passes null to the
            // message constructor.
            session.SendMessage(new BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF.LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserInfoRequestEvent()
        {
            // InitializeRuntime makes the same static call the respect handler's constructor makes
            // directly, and it runs before the instance is passed to
            // AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL.
            InitializeRuntime();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
