/*
 * One part of a partial message class with only static members: two helpers return fixed true and
 * false, and InitializeRuntime forwards to a shared static call.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP
{
	internal partial class IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
