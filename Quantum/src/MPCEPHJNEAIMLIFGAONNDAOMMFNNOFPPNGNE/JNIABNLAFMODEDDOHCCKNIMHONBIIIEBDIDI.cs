/*
 * Writes the pair count, then each key string followed by its integer value, in the collection's
 * enumeration order. Duplicate keys are written as they come, and an empty collection writes only
 * a count of 0.
 */
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	internal class JNIABNLAFMODEDDOHCCKNIMHONBIIIEBDIDI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JNIABNLAFMODEDDOHCCKNIMHONBIIIEBDIDI(ICollection<KeyValuePair<string, int>> items)
			: base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LGPNOICBCNMFFDJODIBGKNBAJLFLABLINDDD)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteInteger(items.Count);
			foreach (KeyValuePair<string, int> current in items)
			{
				WriteString(current.Key);
				WriteInteger(current.Value);
			}
		}
	}
}
