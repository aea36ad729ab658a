using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM
{
	/// <summary>
	/// Sends the client on to a room (a command's room transfer, a friend followed, the home room, a
	/// reload): the room's id.
	/// </summary>
	public class HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(int roomId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG)
		{
			WriteInteger(roomId);
		}
	}
}
