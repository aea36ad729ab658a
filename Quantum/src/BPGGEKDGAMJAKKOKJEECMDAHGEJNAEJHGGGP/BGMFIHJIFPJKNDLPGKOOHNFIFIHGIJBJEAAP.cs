/*
 * Answers the request by sending the session two messages, each built from the value the session
 * returns from FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), and never reads the packet. The first
 * message goes straight through session.SendMessage. The second goes through the static
 * SendComposer helper, which casts its object arguments back to their types.
 */
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Runtime.CompilerServices;

namespace BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP
{
    public partial class BGMFIHJIFPJKNDLPGKOOHNFIFIHGIJBJEAAP : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            session.SendMessage(new LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            // SendComposer casts the session and composer back from object, so the composer must
            // be an IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK or the cast throws.
            SendComposer((object)session, (object)new MKJIJMMNFKILBCAOMHBLLCMOMCBHHDGCAFJI(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BGMFIHJIFPJKNDLPGKOOHNFIFIHGIJBJEAAP()
        {
            // Initialize makes the same static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO call that
            // every handler constructor in this folder makes, and it runs before the empty
            // per-instance hook.
            Initialize();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer)
        {
            ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
