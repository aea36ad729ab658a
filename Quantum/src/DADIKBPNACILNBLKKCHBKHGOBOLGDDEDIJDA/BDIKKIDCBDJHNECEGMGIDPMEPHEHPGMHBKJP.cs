using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// A campaign's countdown, as AKPIJJ…'s OKOICL… gives it: the seconds left, its state (-1 while time
	/// remains) and its name.
	/// </summary>
	public class BDIKKIDCBDJHNECEGMGIDPMEPHEHPGMHBKJP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BDIKKIDCBDJHNECEGMGIDPMEPHEHPGMHBKJP(int secondsLeft, int state, string name) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BDIKKIDCBDJHNECEGMGIDPMEPHEHPGMHBKJP)
		{
			WriteInteger(secondsLeft);
			WriteInteger(state);
			WriteString(name);
		}
	}
}
