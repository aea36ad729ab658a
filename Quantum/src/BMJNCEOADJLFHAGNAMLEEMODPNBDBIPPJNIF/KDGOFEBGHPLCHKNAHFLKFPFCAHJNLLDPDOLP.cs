/*
 * Builds a message from the DMAMAA….Composer260 header. Its constructor takes no data and writes
 * no fields itself, and two static checks return fixed answers.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	internal class KDGOFEBGHPLCHKNAHFLKFPFCAHJNLLDPDOLP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KDGOFEBGHPLCHKNAHFLKFPFCAHJNLLDPDOLP() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.Composer260)
		{
			// C# always runs the base initializer first, so this call happens only after the
			// header has been handed to NCLAKK….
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
