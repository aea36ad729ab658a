/*
 * A message class holding only two static helpers, which return fixed true and false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace PIDNALGJLGJJCJKHOKIBIDKBJMDNACCBCJCG
{
	internal class GPCIMGGBBMAPKGAMHBMGIBEGJLHOOJBNCLLC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
