using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
	/// <summary>
	/// Tells the room an avatar has left it: its virtual id, as text.
	/// </summary>
	public class HLNDMBKCLNJCEIFNBIHKEDKEHJOABMFJIBAK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HLNDMBKCLNJCEIFNBIHKEDKEHJOABMFJIBAK(int virtualId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HLNDMBKCLNJCEIFNBIHKEDKEHJOABMFJIBAK)
		{
			WriteString(virtualId.ToString());
		}
	}
}
