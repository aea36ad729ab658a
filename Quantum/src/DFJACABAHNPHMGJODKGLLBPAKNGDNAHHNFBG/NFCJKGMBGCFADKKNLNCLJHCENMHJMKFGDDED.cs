/*
 * Adds static helpers to this partial packet class: one forwards to a shared parameterless call,
 * and the other two return constant bools that never depend on any state.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    /// <summary>
    /// Holds only static helpers with fixed results.
    /// </summary>
    internal partial class NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			// This helper takes no arguments and returns nothing, so its only effect comes from
			// this shared call.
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
