/*
 * A subclass of NCLAKK… with no constructor or data of its own. Its only two static methods always
 * return true and false respectively.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
	public class OECEGOIGLNNDDEKLGNBOBGKEPEMMHLDPIIHG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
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
