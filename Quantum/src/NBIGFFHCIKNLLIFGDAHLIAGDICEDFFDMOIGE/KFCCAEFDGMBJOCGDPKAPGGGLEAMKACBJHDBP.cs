/*
 * A message type with no constructor of its own. One static helper forwards a call to
 * DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ. The other two return the constants true and false, and
 * none of them touch instance state.
 */
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    internal class KFCCAEFDGMBJOCGDPKAPGGGLEAMKACBJHDBP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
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
