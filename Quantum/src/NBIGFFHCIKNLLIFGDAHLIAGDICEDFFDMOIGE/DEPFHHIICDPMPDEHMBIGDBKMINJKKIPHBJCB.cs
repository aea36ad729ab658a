using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    internal class DEPFHHIICDPMPDEHMBIGDBKMINJKKIPHBJCB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		/// <summary>
		/// Sent after the catalog index (written from its caller, MDAEHI…, which gives it nothing): its
		/// header alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DEPFHHIICDPMPDEHMBIGDBKMINJKKIPHBJCB() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.DEPFHHIICDPMPDEHMBIGDBKMINJKKIPHBJCB)
		{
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
