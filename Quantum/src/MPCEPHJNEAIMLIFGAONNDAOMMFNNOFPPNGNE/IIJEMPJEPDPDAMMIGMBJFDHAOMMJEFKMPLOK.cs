using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	/// <summary>
	/// Writes a competition progress list. Each record holds an id, a caption, a progress flag and
	/// fixed filler fields.
	/// </summary>
	internal class IIJEMPJEPDPDAMMIGMBJFDHAOMMJEFKMPLOK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IIJEMPJEPDPDAMMIGMBJFDHAOMMJEFKMPLOK(ICollection<NavigatorCategory> competition, int maxProgression)
			: base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ONNFCKOHMIIOINPLPDHCOKHPJDFFNFIKOKAA)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteInteger(competition.Count);
			foreach (NavigatorCategory current in competition)
			{
				WriteInteger(current.GetId());
				WriteString(current.GetPublicName());
				// True when the required rank is at or below maxProgression. For example, 5 with a max
				// of 5 gives true, and 6 gives false.
				WriteBoolean(current.GetRequiredRank() <= maxProgression);
				// Constant filler (false, two empty strings, false). It must stay, because the
				// reader reads every field by position.
				WriteBoolean(false);
				WriteString("");
				WriteString("");
				WriteBoolean(false);
			}
		}
	}
}
