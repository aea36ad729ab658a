/*
 * Handles a message by ignoring both the connection and the message contents and making one call
 * on a component taken from the game object, passing the fixed strings "8000|" and "". Nothing is
 * sent back to the caller.
 */
using System.Runtime.CompilerServices;

namespace BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP
{
    public class LOHKPHGDAPBNBKBBJJEOFLAALGJCACJBFCEO : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().LLFGJPELOPNLPHOANKHEPFDBFPGFHIPDGKPL("8000|", "");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOHKPHGDAPBNBKBBJJEOFLAALGJCACJBFCEO()
        {
            // Construction only performs the shared setup call that the other handlers also make.
            InitializeRuntime();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
}
