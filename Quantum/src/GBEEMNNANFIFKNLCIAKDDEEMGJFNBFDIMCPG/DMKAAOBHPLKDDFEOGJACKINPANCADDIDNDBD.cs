using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace GBEEMNNANFIFKNLCIAKDDEEMGJFNBFDIMCPG
{
	/// <summary>
	/// The answer to a wired box's save (CBOJBM…'s OGDABK… sends it once the save is over, whether it
	/// held or not); it carries nothing.
	/// </summary>
	public class DMKAAOBHPLKDDFEOGJACKINPANCADDIDNDBD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DMKAAOBHPLKDDFEOGJACKINPANCADDIDNDBD() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.DMKAAOBHPLKDDFEOGJACKINPANCADDIDNDBD)
		{
		}
	}
}
