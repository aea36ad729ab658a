/*
 * Declares a class whose Initialize method, instance constructor and static constructor are empty,
 * non-inlined methods that change no state.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Runtime
{
	internal class RuntimeGuard
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeGuard()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeGuard()
		{
		}

		private static bool initialized;
	}
}
