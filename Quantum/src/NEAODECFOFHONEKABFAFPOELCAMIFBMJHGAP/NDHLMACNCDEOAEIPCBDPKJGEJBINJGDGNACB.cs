using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP
{
	/// <summary>
	/// Tells the entering session it owns the room: the room id.
	/// </summary>
	public class NDHLMACNCDEOAEIPCBDPKJGEJBINJGDGNACB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NDHLMACNCDEOAEIPCBDPKJGEJBINJGDGNACB(int roomId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.NDHLMACNCDEOAEIPCBDPKJGEJBINJGDGNACB)
		{
			WriteInteger(roomId);
		}
	}
}
