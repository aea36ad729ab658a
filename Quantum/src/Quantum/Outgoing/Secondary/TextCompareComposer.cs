/*
 * Declares a composer subclass whose NotEqual casts both arguments to string and compares them by
 * value. Two further helpers return true and false.
 */
namespace Quantum.Outgoing.Secondary
{
internal class TextCompareComposer : global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH

{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool NotEqual(object left, object right)
	{
		// Two nulls give false, a null against any string gives true, and a non-string argument
		// throws InvalidCastException.
		return ((string)left != (string)right) ? true : false;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool AlwaysTrue()
	{
		return true;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool AlwaysFalse()
	{
		return false;
	}
}
}
