/*
 * Builds a typing-status message for an avatar: the constructor writes the virtual id, then the
 * flag as an integer. InitializeRuntime forwards to a shared static call, and the other two
 * helpers return fixed values.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH
{
	public class CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// Whether an avatar is typing: its virtual id, then 1 while typing and 0 when it stops.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN(int virtualId, bool typing) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN)
		{
			WriteInteger(virtualId);
			// The flag is sent as an integer rather than a boolean: true gives 1 and false gives
			// 0.
			WriteInteger(typing ? 1 : 0);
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
