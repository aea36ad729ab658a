/*
 * Fills this instance through the inherited Write calls. It writes the name, the motto and the
 * category count, then five fields and one helper call for each category; the helper is also given
 * the motto, room and pastStepCount. The writes run in a fixed order. An empty collection gives a
 * count of 0 and no entries.
 */
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	internal class FEJODLIPKLHLOHMOAJIDANLHCFOIFDDHONMO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FEJODLIPKLHLOHMOAJIDANLHCFOIFDDHONMO(string name, string motto, ICollection<NavigatorCategory> competition, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN room, int direction = 1, int pastStepCount = 12)
			: base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CDFKCKBEJBOBHGKJGAOANMDNDPKAECPLHFOI)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteString(name);
			WriteString(motto);
			WriteInteger(competition.Count);
			foreach (NavigatorCategory current in competition)
			{
				WriteString(current.GetCategoryIdentifier());
				// A category of one particular type gets a placeholder built from a campaign name
				// in place of its public name, so a campaign named abc writes
				// ${roomcompetition.abc.name}.
				WriteString((current.GetCategoryType() != CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF.OECIIIAHALCNPJENNHDEFKFPCKDHFFHAACFD) ? current.GetPublicName() : ("${roomcompetition." + HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK().MDPLGPJCMONFDLOEHGOCDBADNMJFJOKALMAK().CampaignName + ".name}"));
				// A nonzero result is replaced by direction, so with the default of 1 a result of
				// 3 writes 1, while a result of 0 writes 0.
				WriteInteger(CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.GPFKEAOHHFGDADBJBINPMKJGMNGNGMCJOOAL.IOPCGCPIAMKOHBIOJNOMNLBINCEENDFLGDMN(current.GetSearchAllowance()) != 0 ? direction : CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.GPFKEAOHHFGDADBJBINPMKJGMNGNGMCJOOAL.IOPCGCPIAMKOHBIOJNOMNLBINCEENDFLGDMN(current.GetSearchAllowance()));
				WriteBoolean(current.GetCanDoActions());
				// Writes 1 only when the view mode equals the second member compared; the first
				// member and any other mode write 0.
				WriteInteger((int)((current.GetViewMode() == CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG.ADEDFJPFNLMPKMBFILIIBEJMFEBOBPGGMJMB) ? 0 : ((current.GetViewMode() != CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG.BCFHDAAFOBJKJFFKCOBFLEMKPICDJGCGMLBO) ? 0 : 1)));
				// Runs once per category, after that category's five fields, and receives this
				// instance itself.
				CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(this, current, motto, room, pastStepCount);
			}
		}
	}
}
