/*
 * Converts between integer codes and ToggleState values by raw enum numbers 0 and 1.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Runtime
{
	public static class ToggleStateHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ToggleState FromInt(int e)
		{
			// Codes 1 and 3 give state 0; every other code, including 0 and negatives, gives state
			// 1.
			switch (e)
			{
			case 1:
			case 3:
				return (ToggleState)0;
			}
			return (ToggleState)1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ToInt(ToggleState e)
		{
			// State 0 becomes 1 and any other becomes 0, so FromInt(ToInt(s)) returns s for 0 and
			// 1.
			if ((int)e != 0)
			{
				return 0;
			}
			return 1;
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
