/*
 * Wraps three calls behind NoInlining static helpers: a parameterless static call with no result,
 * an int read from a ticket object, and a static lookup by integer id.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class TicketLookupComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunInitCheck()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		/// <summary>
		/// Casts to the same ticket type that ModeratorInitComposer writes per ticket, so any other
		/// object throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTicketValue(object ticket)
		{
			return ((CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM)ticket).NBOHFCPHEOMPKAMFAFPNGJGOCFJDCAPOPAID();
		}

		/// <summary>
		/// Returns whatever the static lookup yields for the id, typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupById(int id)
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(id);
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
