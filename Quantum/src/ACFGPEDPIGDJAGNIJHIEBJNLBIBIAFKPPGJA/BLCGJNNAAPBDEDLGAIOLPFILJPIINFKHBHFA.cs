using System.Collections.Generic;

namespace ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA
{
    /// <summary>
    /// One achievement (Achievement): its id, its code (badges are the code followed by the
    /// level), its category and its levels keyed by level number from 1.
    /// </summary>
    public class BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public string LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ;
        public string MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
        public Dictionary<int, DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH> BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB = new Dictionary<int, DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH>();
    }
}
