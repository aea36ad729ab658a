using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;

namespace OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC
{
	internal class KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Evaluate(object e)
		{
			return ((GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)e).KJFMJPFBPPJFFCAHKBGLICFMAIOJEECCFKLP();
		}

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
