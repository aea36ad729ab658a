using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM
{
	/// <summary>
	/// Sends the client out of the room it is in (back to the hotel view); it carries nothing.
	/// </summary>
	public class EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO)
		{
		}
	}
}
