/*
 * Writes message 266 using the same layout as JBDIDOFAKCHIPDKMEIJMHPBDIPJAJOOFBBFK: a true flag,
 * the entry count, and then each entry's integer and string fields. The only difference is that
 * the flag ending each record is written true here instead of false.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Collections.Generic;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    internal class PNOODFDDJILCDNKCNNEGLCBBKKMKFBMAODDL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PNOODFDDJILCDNKCNNEGLCBBKKMKFBMAODDL(List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> entries) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)266)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteBoolean(true);
            // The count is taken before enumerating. If the List is changed during the loop,
            // List's enumerator throws InvalidOperationException.
            WriteInteger(entries.Count);
            foreach (BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI entry in entries)
            {
                WriteInteger(entry.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(entry.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                WriteBoolean(true);
            }
        }
    }
}
