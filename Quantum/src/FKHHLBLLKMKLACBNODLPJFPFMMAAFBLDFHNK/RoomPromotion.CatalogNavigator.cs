using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// What the navigator's helpers (KHNKIE…) read of a promotion besides its description: its
    /// name, which room_promotions keeps none of (nothing sets it), and the minutes it has left.
    /// </summary>
    public partial class RoomPromotion
    {
        public string Name;

        public string LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()
        {
            return Name;
        }

        public int MNNDIIAHHJHBGONKNODBBPCIIKNLEKDMPCNL()
        {
            return (int)((timestampExpire - ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()) / 60);
        }
    }
}
