/*
 * A public subclass of NCLAKK… with no constructor or fields. One static method forwards to
 * JIKBKMK…, and two return constant true and false.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
	public class EBNOACKJHLEKGJAMMGNDECLNADHFNFFMKCJC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// Has no parameters and reads nothing from the class, so it needs no prior setup before
		/// being called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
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
