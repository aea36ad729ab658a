using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME
{
	/// <summary>
	/// The answer KKEOHD…'s handler 251 gives when the badge is already owned: its number.
	/// </summary>
	public class EJIOLBBBEMFAEBFMBGBAFEOCMPILENBJAEBP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EJIOLBBBEMFAEBFMBGBAFEOCMPILENBJAEBP(int value) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EJIOLBBBEMFAEBFMBGBAFEOCMPILENBJAEBP)
		{
			WriteInteger(value);
		}
	}
}
