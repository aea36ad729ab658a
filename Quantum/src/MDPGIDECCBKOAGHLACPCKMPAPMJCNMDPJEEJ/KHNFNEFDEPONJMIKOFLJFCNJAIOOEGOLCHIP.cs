/*
 * Builds a message that carries its type header and writes no fields of its own. The constructor
 * runs the shared static call before returning, and two static helpers return fixed true and
 * false.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace MDPGIDECCBKOAGHLACPCKMPAPMJCNMDPJEEJ
{
	public class KHNFNEFDEPONJMIKOFLJFCNJAIOOEGOLCHIP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KHNFNEFDEPONJMIKOFLJFCNJAIOOEGOLCHIP() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MIONPKPJPHAFCEFNMDEMPHBCHFCKPBKCLGFE)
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
