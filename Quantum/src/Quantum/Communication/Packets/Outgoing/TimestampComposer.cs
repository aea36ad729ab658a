/*
 * Wraps a parameterless static call, the shared Unix timestamp as a double, and its conversion to
 * int in NoInlining helpers.
 */
using System;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class TimestampComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunInitCheck()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetUnixTimestamp()
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
		}

		/// <summary>
		/// Convert.ToInt32 rounds to nearest with ties to even, so 2.5 becomes 2 and 3.5 becomes 4.
		/// It throws OverflowException outside int range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32(double value)
		{
			return Convert.ToInt32(value);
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
