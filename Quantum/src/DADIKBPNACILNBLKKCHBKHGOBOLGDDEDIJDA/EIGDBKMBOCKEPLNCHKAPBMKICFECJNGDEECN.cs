using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// A campaign's time left, as AKPIJJ…'s JMIPGD… gives it: the name the client asked about and the
	/// seconds until the campaign ends (0 once it has).
	/// </summary>
	public class EIGDBKMBOCKEPLNCHKAPBMKICFECJNGDEECN : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIGDBKMBOCKEPLNCHKAPBMKICFECJNGDEECN(string name, int secondsLeft) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EIGDBKMBOCKEPLNCHKAPBMKICFECJNGDEECN)
		{
			WriteString(name);
			WriteInteger(secondsLeft);
		}
	}
}
