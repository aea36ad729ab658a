/*
 * Builds a message from three integers without checking or changing them, so their meaning and
 * range rest with the caller. Beside it are static helpers: InitializeRuntime forwards to a shared
 * static call, and two methods return fixed true and false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC
{
	internal class CGCBKAJBBNCMBINDGDCKOLJKNJAHGOGAFMHH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>Three values, written in the order the caller gives them.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CGCBKAJBBNCMBINDGDCKOLJKNJAHGOGAFMHH(int e, int m, int o) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CGCBKAJBBNCMBINDGDCKOLJKNJAHGOGAFMHH)
		{
			WriteInteger(e);
			WriteInteger(m);
			WriteInteger(o);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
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
