using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace ALJDIOEHLHPNPNFFJOCCCPPOCJHHCJIJBAOC
{
	/// <summary>
	/// The height a stack tool now stands at (BAGIKD…'s GJBPNG… sends it to the room after the item's
	/// update): the item's id and its height, as the handler passes it.
	/// </summary>
	public class EMICDFJMACEKFCIBLPNLEBJIAFECIJPNCDOG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EMICDFJMACEKFCIBLPNLEBJIAFECIJPNCDOG(int itemId, int height) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EMICDFJMACEKFCIBLPNLEBJIAFECIJPNCDOG)
		{
			WriteInteger(itemId);
			WriteInteger(height);
		}
	}
}
