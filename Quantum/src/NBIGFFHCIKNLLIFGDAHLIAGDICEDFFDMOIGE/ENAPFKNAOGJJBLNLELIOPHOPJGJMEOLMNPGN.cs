/*
 * A message type that adds no constructor or fields to its base class. Its two static helpers
 * return the constants true and false and have no side effects.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    public class ENAPFKNAOGJJBLNLELIOPHOPJGJMEOLMNPGN : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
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
