using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD
{
	/// <summary>
	/// The notice of a new inventory item, as KNODLD…'s HDCGLK… sends it after the item itself
	/// (LOEKJO…): the item's id and the number it passes (1).
	/// </summary>
	public class EAEDLDFMIJBCFEMIKFBEMNIOBKLJKDFMPADE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EAEDLDFMIJBCFEMIKFBEMNIOBKLJKDFMPADE(int itemId, int count) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EAEDLDFMIJBCFEMIKFBEMNIOBKLJKDFMPADE)
		{
			WriteInteger(itemId);
			WriteInteger(count);
		}
	}
}
