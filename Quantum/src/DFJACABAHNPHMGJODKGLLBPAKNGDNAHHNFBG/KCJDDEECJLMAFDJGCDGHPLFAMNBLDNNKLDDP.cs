/*
 * Builds a message that lists entries: first their count, then for each one, in list order, its
 * LCHL… id, a fixed 0 and its HGFK… text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    internal class KCJDDEECJLMAFDJGCDGHPLFAMNBLDNNKLDDP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KCJDDEECJLMAFDJGCDGHPLFAMNBLDNNKLDDP(List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BOPOIEAPGPANHDKFFECABYPNFOIFBBLKKPNA)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(e.Count);
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF habbo in e)
            {
                WriteInteger(habbo.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                // Every entry carries this constant 0 between id and text, so each entry reads as
                // int, int, string.
                WriteInteger(0);
                WriteString(habbo.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
            }
        }

		
	}
}
