/*
 * Writes message 266 from a collection of entries. It writes a fixed true flag, then the entry
 * count, then one record per entry: the entry's integer field, its string field and a false flag.
 */
using System;
using System.Collections.Generic;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    internal class JBDIDOFAKCHIPDKMEIJMHPBDIPJAJOOFBBFK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JBDIDOFAKCHIPDKMEIJMHPBDIPJAJOOFBBFK(ICollection<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> entries) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)266)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteBoolean(true);
			// The count is read before the loop, and the loop writes exactly one record per
			// counted entry, so a reader can rely on it. An empty collection writes only the flag
			// and a zero.
			WriteInteger(entries.Count);
			foreach (BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI current in entries)
			{
				WriteInteger(current.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
				WriteString(current.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
				WriteBoolean(false);
			}
		}
	}
}
