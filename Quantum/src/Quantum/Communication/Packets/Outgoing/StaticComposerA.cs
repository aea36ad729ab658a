/*
 * Holds just two static methods returning the constants true and false, each marked NoInlining so
 * it stays a real call.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class StaticComposerA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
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
