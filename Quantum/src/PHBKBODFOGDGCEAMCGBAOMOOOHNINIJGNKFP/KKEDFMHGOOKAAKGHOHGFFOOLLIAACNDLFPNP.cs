/*
 * Builds the message for an action an avatar plays, as two integers: the virtual id, then the
 * action number, passed through unchecked. Beside it, InitializeRuntime forwards to a shared
 * static call, and two helpers return fixed true and false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP
{
	public class KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// An action an avatar plays (wave, kiss, jump...): its virtual id and the action number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP(int virtualId, int action) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP)
		{
			WriteInteger(virtualId);
			WriteInteger(action);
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
