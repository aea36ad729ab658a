using System.Runtime.CompilerServices;
using AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP
{
    /// <summary>
    /// A trade as it stands, sent to both its users (no file names or lays it out; written from
    /// the exchange MNJMPG…'s state send APGFCK…): whether it is closed, whether its users are
    /// confirming, then each side: its user's id, whether it accepted (or confirmed), the count
    /// of its items and each item's id and furniture id.
    /// </summary>
    internal class TradeStateComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradeStateComposer(bool closed, bool confirming, IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM[] sides) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2301)
        {
            WriteBoolean(closed);
            WriteBoolean(confirming);
            foreach (IIALHOOLGEPJJLCLNAOJBHNBNDOMBJKFHLGM side in sides)
            {
                WriteInteger(side.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
                WriteBoolean(side.GGLNBBNIJCKBHPBMKILONHCIBCILKGPNBOIA());
                WriteInteger(side.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG.Count);
                foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in side.HGJDCAENAJMKMJGECOFGKHCDAHAMEGHGILCG)
                {
                    WriteInteger(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    WriteInteger(item.BaseItemId);
                }
            }
        }
    }
}
