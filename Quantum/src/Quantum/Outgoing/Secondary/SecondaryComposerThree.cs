/*
 * Declares a composer subclass holding two parameterless static helpers that return the constants
 * true and false and change no state.
 */
namespace Quantum.Outgoing.Secondary
{
internal class SecondaryComposerThree : global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH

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
