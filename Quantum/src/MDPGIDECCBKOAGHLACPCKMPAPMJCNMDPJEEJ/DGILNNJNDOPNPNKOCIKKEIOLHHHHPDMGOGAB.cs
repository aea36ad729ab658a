/*
 * A message class whose only members are static helpers: InitializeRuntime forwards to a shared
 * static call, and AlwaysTrue and AlwaysFalse return fixed values.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace MDPGIDECCBKOAGHLACPCKMPAPMJCNMDPJEEJ
{
	public class DGILNNJNDOPNPNKOCIKKEIOLHHHHPDMGOGAB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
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
