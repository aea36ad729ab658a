using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH
{
	/// <summary>
	/// A muted user's time left: the seconds until the mute ends (the chat handler's flood mute,
	/// and the room entry IJDFBP….EMEFGI… for a user still muted).
	/// </summary>
	public class JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The flood mute the chat handler sends a user whose lines came too fast: its seconds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO(int seconds) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO)
		{
			WriteInteger(seconds);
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
