using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// The player's standing on a reward entry, as KKEOHD…'s handler 83 gives it: the count it
	/// takes from the client manager, the level and the value.
	/// </summary>
	public class LIKAJKNOHJKLDIDOKHAGOMGCJNDCDDIDPOFE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LIKAJKNOHJKLDIDOKHAGOMGCJNDCDDIDPOFE(int count, int level, int value) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LIKAJKNOHJKLDIDOKHAGOMGCJNDCDDIDPOFE)
		{
			WriteInteger(count);
			WriteInteger(level);
			WriteInteger(value);
		}
	}
}
