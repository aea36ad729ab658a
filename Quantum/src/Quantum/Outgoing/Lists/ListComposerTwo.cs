/*
 * Declares a composer subclass whose only members are two static methods returning the constants
 * true and false, with no parameters or state.
 */
namespace Quantum.Outgoing.Lists
{
internal class ListComposerTwo : global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH

{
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
