using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace LOCLMMDDEJLLOPFHMLMLLGICLHBHNLOKLFMM
{
	/// <summary>
	/// A carried item handed over (KLPHLH…'s handler 144, to the receiver): the giver's virtual id
	/// and the item.
	/// </summary>
	public class JAKMPCHCKAMPNKCHCNHKHGPMKFELEKPGIDPJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JAKMPCHCKAMPNKCHCNHKHGPMKFELEKPGIDPJ(int virtualId, int item) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JAKMPCHCKAMPNKCHCNHKHGPMKFELEKPGIDPJ)
		{
			WriteInteger(virtualId);
			WriteInteger(item);
		}
	}
}
