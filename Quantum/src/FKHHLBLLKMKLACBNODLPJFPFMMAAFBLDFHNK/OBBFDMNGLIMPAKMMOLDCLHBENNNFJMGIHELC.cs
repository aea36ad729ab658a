using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD
{
	/// <summary>
	/// Tells the client its inventory's furniture changed, so it asks for the list again (the
	/// furni list update); it carries nothing. Sent after items move into a user's inventory.
	/// </summary>
	public class OBBFDMNGLIMPAKMMOLDCLHBENNNFJMGIHELC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OBBFDMNGLIMPAKMMOLDCLHBENNNFJMGIHELC() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FurniListUpdateMessageComposer)
		{
		}
	}
}
