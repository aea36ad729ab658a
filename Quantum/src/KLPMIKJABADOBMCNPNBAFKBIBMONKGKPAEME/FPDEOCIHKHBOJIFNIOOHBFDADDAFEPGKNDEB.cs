using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME
{
	/// <summary>
	/// A notice to a user (KLPHLH…'s handler 219 tells a muted user for how long): its text.
	/// </summary>
	public class FPDEOCIHKHBOJIFNIOOHBFDADDAFEPGKNDEB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FPDEOCIHKHBOJIFNIOOHBFDADDAFEPGKNDEB(string message) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FPDEOCIHKHBOJIFNIOOHBFDADDAFEPGKNDEB)
		{
			WriteString(message);
		}
	}
}
