/*
 * Writes the team count, then each team's id, its public name and a constant true, in that order.
 * The static call before the first write runs once, even when the collection is empty.
 */
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	internal class IHEINNFDLNOENMELLJHAKALMCEBGNMJPFHDM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHEINNFDLNOENMELLJHAKALMCEBGNMJPFHDM(ICollection<NavigatorCategory> teams, int scoreForWin)
			: base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BCCLCJMGMIALBLHGLEBIDMLNCCHEIIGFKHBH)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteInteger(teams.Count);
			foreach (NavigatorCategory current in teams)
			{
				WriteInteger(current.GetId());
				WriteString(current.GetPublicName());
				WriteBoolean(true);
			}
		}
	}
}
