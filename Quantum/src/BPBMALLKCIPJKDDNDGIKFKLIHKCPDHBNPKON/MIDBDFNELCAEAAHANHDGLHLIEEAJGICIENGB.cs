using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BPBMALLKCIPJKDDNDGIKFKLIHKCPDHBNPKON
{
	/// <summary>
	/// A video to play on a television item (FJMOLP…'s handlers send it): the item's id and the
	/// video's id.
	/// </summary>
	public class MIDBDFNELCAEAAHANHDGLHLIEEAJGICIENGB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MIDBDFNELCAEAAHANHDGLHLIEEAJGICIENGB(int itemId, string videoId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MIDBDFNELCAEAAHANHDGLHLIEEAJGICIENGB)
		{
			WriteInteger(itemId);
			WriteString(videoId);
		}
	}
}
