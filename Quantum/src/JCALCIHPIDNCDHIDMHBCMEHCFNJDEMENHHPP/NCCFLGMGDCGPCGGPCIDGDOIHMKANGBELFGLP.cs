/*
 * Declares a handler whose request method has an empty body, so any message it receives has no
 * effect. Its constructor makes the same static call the other constructors make, then passes the
 * instance to AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL.
 */
using System.Runtime.CompilerServices;

namespace JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP
{
    partial class NCCFLGMGDCGPCGGPCIDGDOIHMKANGBELFGLP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NCCFLGMGDCGPCGGPCIDGDOIHMKANGBELFGLP()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
        }
    }
}
