/*
 * A subclass of NCLAKK… with no constructor or data of its own. Its only two static methods always
 * return true and false.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace GIDINDBCPCKHHNHAMHELMNLJOEFGPJCDGEAC
{
	internal class BMDKLKAALCKDLDDNIGFLIAEGONKFLNACGDGD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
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
