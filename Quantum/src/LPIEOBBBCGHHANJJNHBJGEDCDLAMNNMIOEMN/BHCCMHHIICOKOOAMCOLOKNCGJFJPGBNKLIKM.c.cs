/*
 * Answers any incoming message by sending one newly built composer back to the same session,
 * without reading anything from the message.
 */
using System.Runtime.CompilerServices;

namespace LPIEOBBBCGHHANJJNHBJGEDCDLAMNNMIOEMN
{
    internal partial class KJONEEFKECAIAFALLHGKCJJIBLBJJKBCCAJN : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            // The message argument is never read, so every call sends the same kind of reply
            // whatever the payload.
            session.SendMessage(new IFNOMHLEAKPMKCNNHBHOGFHGJGGPEALDAGDC.MEGLGEPEFDDHIMHFAJANJBCKPNKEIHJIPHKI());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KJONEEFKECAIAFALLHGKCJJIBLBJJKBCCAJN()
        {
            // The static initialization call runs before the per-instance hook, in the same order
            // as in the first handler's constructor.
            EnsureInitialized();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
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
