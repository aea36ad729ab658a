/*
 * Has no constructor of its own. One static reader casts an object to DEGLBF… and returns its
 * GKKCMM… int, and two checks return fixed answers.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	public class PLPEDMIJJFPDJFDOKOAMJBBLFLGLMJIKIBOG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e)
		{
			// A null argument passes this cast and then throws NullReferenceException on the call,
			// and any other type throws InvalidCastException.
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI source = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e;
			return source.GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD();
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
