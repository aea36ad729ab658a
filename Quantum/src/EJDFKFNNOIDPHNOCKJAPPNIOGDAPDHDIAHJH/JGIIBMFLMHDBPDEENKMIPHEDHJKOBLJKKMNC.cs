/*
 * Handles a session packet by ignoring it. Construction runs one static call, and the two static
 * helpers return fixed booleans.
 */
using System.Runtime.CompilerServices;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace EJDFKFNNOIDPHNOCKJAPPNIOGDAPDHDIAHJH
{
    public class JGIIBMFLMHDBPDEENKMIPHEDHJKOBLJKKMNC : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
        }

        /// <summary>
        /// Construction makes the same static call that the other handler's Initialize helper
        /// makes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JGIIBMFLMHDBPDEENKMIPHEDHJKOBLJKKMNC() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;
    }
}
