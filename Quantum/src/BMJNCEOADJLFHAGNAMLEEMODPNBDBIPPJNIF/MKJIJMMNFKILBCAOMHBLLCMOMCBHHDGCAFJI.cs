/*
 * Builds a message holding one boolean, which hto reads from an object reached through the static
 * ICEMFC… member of HGJJKC…. Three static readers cast plain objects. One returns PLDBDG… of a
 * DEGLBF…. One asks a PermissionComponent whether it holds the right named by its second argument.
 * hto returns OFKNBB… of a JJFJGM….
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	public class MKJIJMMNFKILBCAOMHBLLCMOMCBHHDGCAFJI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The user's perks as BPGGEK…'s BGMFIH… sends them: the camera's flag, read through its
		/// reader below (the readers of the user's rights name no right, so none is written).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MKJIJMMNFKILBCAOMHBLLCMOMCBHHDGCAFJI(DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MKJIJMMNFKILBCAOMHBLLCMOMCBHHDGCAFJI)
		{
			// The chain runs left to right: JPJMGA…() on the static member, then HPLLIP…() on that
			// result. hto must be able to cast the final object to JJFJGM…, or an
			// InvalidCastException stops the constructor.
			WriteBoolean(hto(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e)
		{
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI source = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e;
			return source.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m)
		{
			// Both arguments are cast here: a non-string m throws InvalidCastException, and a null
			// m reaches HasRight as null.
			Quantum.HabboHotel.Users.Permissions.PermissionComponent source = (Quantum.HabboHotel.Users.Permissions.PermissionComponent)e;
			return source.HasRight((string)m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool hto(object e)
		{
			JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD source = (JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)e;
			return source.OFKNBBJPANEDJLGKLGHPAOBCPBKDHPHOGAIL();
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
