/*
 * Builds the message that tells which item an avatar holds, as two integers: the virtual id, then
 * the item id, so a reader must take them in that order. Beside it, InitializeRuntime forwards to
 * a shared static call, and two methods return fixed true and false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP
{
	internal class CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The item an avatar carries: its virtual id and the item id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(int virtualId, int itemId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB)
		{
			WriteInteger(virtualId);
			WriteInteger(itemId);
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
