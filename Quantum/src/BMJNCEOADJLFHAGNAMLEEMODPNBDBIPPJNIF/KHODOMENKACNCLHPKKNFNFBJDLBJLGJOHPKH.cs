/*
 * Builds a message from the DMAMAA….Composer10 header. Its constructor takes no arguments and adds
 * no fields of its own, and two static checks return fixed answers.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
    public class KHODOMENKACNCLHPKKNFNFBJDLBJLGJOHPKH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KHODOMENKACNCLHPKKNFNFBJDLBJLGJOHPKH() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.Composer10)
        {
            // Runs after base(…) has received the header, because a constructor initializer always
            // runs before the body; no value is passed along.
            JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }
    }
}
