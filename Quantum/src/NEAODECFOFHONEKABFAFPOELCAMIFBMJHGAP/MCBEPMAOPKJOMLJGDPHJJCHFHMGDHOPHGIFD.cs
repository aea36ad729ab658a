using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP
{
	/// <summary>
	/// Tells the entering session it holds no rights in the room: the room id.
	/// </summary>
	public class MCBEPMAOPKJOMLJGDPHJJCHFHMGDHOPHGIFD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MCBEPMAOPKJOMLJGDPHJJCHFHMGDHOPHGIFD(int roomId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MCBEPMAOPKJOMLJGDPHJJCHFHMGDHOPHGIFD)
		{
			WriteInteger(roomId);
		}
	}
}
