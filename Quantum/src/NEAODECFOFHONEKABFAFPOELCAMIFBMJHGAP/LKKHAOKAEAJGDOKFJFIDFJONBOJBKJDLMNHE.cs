using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP
{
	/// <summary>
	/// Tells the entering session it holds rights in the room: the room id and the rights level (1 rights, 3 group rights, 5 owner or staff).
	/// </summary>
	public class LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int roomId, int level) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE)
		{
			WriteInteger(roomId);
			WriteInteger(level);
		}
	}
}
