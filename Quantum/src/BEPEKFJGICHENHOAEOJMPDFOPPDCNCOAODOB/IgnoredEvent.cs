/*
 * Accepts a packet and does nothing with it, leaving both the session and the packet untouched.
 */
using System.Runtime.CompilerServices;

namespace BEPEKFJGICHENHOAEOJMPDFOPPDCNCOAODOB
{
    class IgnoredEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// The body is empty, so the packet's contents are never read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IgnoredEvent()
        {
            // Makes the same static call as the constructors of the other two handlers.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
