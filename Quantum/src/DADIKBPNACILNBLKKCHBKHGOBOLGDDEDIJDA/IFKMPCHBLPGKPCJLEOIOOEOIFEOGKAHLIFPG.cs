using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// The answer to a landing view request, as AKPIJJ…'s OIFGBD… gives it before looking the entry
	/// up: the request as it came and the entry key read from it.
	/// </summary>
	public class IFKMPCHBLPGKPCJLEOIOOEOIFEOGKAHLIFPG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IFKMPCHBLPGKPCJLEOIOOEOIFEOGKAHLIFPG(string data, string entryKey) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IFKMPCHBLPGKPCJLEOIOOEOIFEOGKAHLIFPG)
		{
			WriteString(data);
			WriteString(entryKey);
		}
	}
}
