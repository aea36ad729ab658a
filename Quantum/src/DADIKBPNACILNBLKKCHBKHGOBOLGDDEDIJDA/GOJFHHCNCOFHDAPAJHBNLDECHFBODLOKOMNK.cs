using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// A catalog page's coming opening, as AKPIJJ…'s FHNKHM… gives it: the page's link and the seconds
	/// until it opens (0 once it has).
	/// </summary>
	public class GOJFHHCNCOFHDAPAJHBNLDECHFBODLOKOMNK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GOJFHHCNCOFHDAPAJHBNLDECHFBODLOKOMNK(string pageLink, int secondsLeft) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.GOJFHHCNCOFHDAPAJHBNLDECHFBODLOKOMNK)
		{
			WriteString(pageLink);
			WriteInteger(secondsLeft);
		}
	}
}
