/*
 * Builds the message for an effect an avatar shows, as two integers: the virtual id, then the
 * effect id, written without checks. Beside it, InitializeRuntime forwards to a shared static
 * call, and two helpers return fixed true and false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP
{
	internal class PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The effect an avatar shows: its virtual id and the effect id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI(int virtualId, int effectId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI)
		{
			WriteInteger(virtualId);
			WriteInteger(effectId);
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
