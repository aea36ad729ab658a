/*
 * Holds three private strings and a public Label field, none of them set here. Its static helpers
 * are Touch, which forwards to one static call, and two methods that return fixed results.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Utilities
{
    internal class RuntimeGuard
    {
		private string _primary;
		private string _secondary;
		public string Label;
		private string _extra;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Touch()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() { return false; }
	}
}
