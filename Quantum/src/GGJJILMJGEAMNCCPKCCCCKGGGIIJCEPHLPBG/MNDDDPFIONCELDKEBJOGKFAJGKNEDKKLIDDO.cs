using System;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG
{
	/// <summary>
	/// The mute time left that the chat handler echoes to a muted user who speaks, and sends with
	/// an automatic mute: its seconds.
	/// </summary>
	public class MNDDDPFIONCELDKEBJOGKFAJGKNEDKKLIDDO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MNDDDPFIONCELDKEBJOGKFAJGKNEDKKLIDDO(double seconds) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MNDDDPFIONCELDKEBJOGKFAJGKNEDKKLIDDO)
		{
			WriteInteger(Convert.ToInt32(seconds));
		}
	}
}
