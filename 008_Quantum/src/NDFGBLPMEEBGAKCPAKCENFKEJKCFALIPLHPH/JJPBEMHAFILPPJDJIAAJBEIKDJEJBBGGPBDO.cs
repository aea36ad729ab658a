using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH
{
	/// <summary>
	/// A muted user's time left, sent on entering a room (its constructor written from its caller,
	/// the room entry IJDFBP….EMEFGI…): the seconds until the mute ends.
	/// </summary>
	public class JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The flood mute the chat handler sends a user whose lines came too fast: its seconds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO(int seconds) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO)
		{
			EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(seconds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO(int seconds) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2522)
		{
			EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(seconds);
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
