/*
 * Builds a message with id 104 and no payload. The constructor passes the id to the base class and
 * then runs the static helper, which only forwards a call. The remaining two helpers return the
 * constants true and false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    internal class EPMFPEOOILFNPECFJNNNONPAEBADBGEFBBED : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPMFPEOOILFNPECFJNNNONPAEBADBGEFBBED() : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)104)
		{
			// This call runs after the base constructor has finished, so the id is already set.
			// Nothing is written to the message here or afterwards.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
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
