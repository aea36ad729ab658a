/*
 * Serializes one user into a message. The constructor runs four static readers, each casting a
 * plain object back to a concrete type and returning one value, and writes the results in sequence
 * after the header. Three readers expect DEGLBF…, while htm expects UserStatistics taken from the
 * user's KOJFDP… result.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	public class LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The user's own data as BPGGEK…'s BGMFIH… and AKPIJJ…'s OIFGBD… send it, through the
		/// readers below, in their order: its name, motto, respect, and whether it may change its
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO(DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO)
		{
			// Runs before any read, so with a null user this step still happens, and the next line
			// then throws NullReferenceException inside the reader.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
			// The reader returns object, so this cast throws InvalidCastException if NEOOML…
			// yields anything but a string.
			WriteString((string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(user));
			WriteString((string)htl(user));
			// KOJFDP…() is called directly on user here. If its result is not a UserStatistics,
			// htm's cast throws before the boolean is written.
			WriteInteger(htm(user.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA()));
			WriteBoolean(htn(user));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e)
		{
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI source = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e;
			return source.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object htl(object e)
		{
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI source = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e;
			return source.NLPCMLIAEEBHELBJLBICPOBAKOJNOHDMNDFD();
		}

		/// <summary>
		/// Unlike its neighbours, this expects UserStatistics and reads its
		/// Respect value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int htm(object e)
		{
			UserStatistics source = (UserStatistics)e;
			return source.Respect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool htn(object e)
		{
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI source = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e;
			return source.BCJBILGJCHEPCLEDMFLAJBBBHHCHPAMOPJAD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}
	}
}
