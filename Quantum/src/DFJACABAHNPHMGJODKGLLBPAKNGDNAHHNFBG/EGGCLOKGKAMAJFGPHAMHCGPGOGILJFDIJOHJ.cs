/*
 * Serializes a collection of entries into one outgoing message: the entry count, then for each
 * entry five integers and a string, plus a slash-delimited text built from the entry's key/value
 * pairs. The constructor writes everything, and every entry it writes through WriteEntry shares
 * one StringBuilder.
 */
using System;
using System.Collections.Generic;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using System.Text;
using System.Linq;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
	internal class EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ(ICollection<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> e) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BODNJMKAMPLIBKDFHKPDHFIKKPDFFOIHLLAB)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// This must be set before the loop below, because WriteEntry builds its text in it;
			// 255 is only a starting capacity.
			this.statusBuilder = new StringBuilder(255);
			// The count comes first and covers only the entries written in this constructor.
			this.WriteInteger(e.Count);
			foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI o in e)
			{
				this.WriteEntry(o);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteEntry(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e)
		{
			this.WriteInteger(e.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
			this.WriteInteger(e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
			this.WriteInteger(e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
			this.WriteString(e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM.ToString());
			this.WriteInteger(e.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM);
			this.WriteInteger(e.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
			// The builder is reused, so each entry's text starts from empty.
			this.statusBuilder.Clear();
			EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ.AppendText(this.statusBuilder, "/");
			if (e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Count > 0)
			{
				// This iterates a copy of the pairs. For pairs (a, empty) and (b, 2), the text
				// grows to /a/b 2/ before the closing slash.
				foreach (KeyValuePair<string, string> keyValuePair in e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ToList<KeyValuePair<string, string>>())
				{
					EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ.AppendText(this.statusBuilder, keyValuePair.Key);
					if (!string.IsNullOrEmpty(keyValuePair.Value))
					{
						this.statusBuilder.Append(" ");
						this.statusBuilder.Append(keyValuePair.Value);
					}
					EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ.AppendText(this.statusBuilder, "/");
				}
			}
			// The text always ends with a doubled slash: no pairs gives //, and the example above
			// gives /a/b 2//.
			this.statusBuilder.Append("/");
			this.WriteString(this.statusBuilder.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendText(object e, object m)
		{
			return ((StringBuilder)e).Append((string)m);
		}

		private StringBuilder statusBuilder;
	}
}
