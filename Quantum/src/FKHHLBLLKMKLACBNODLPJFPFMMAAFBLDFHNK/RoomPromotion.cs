using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// A room's event promotion (a row of room_promotions): the Unix times it runs between, and its
    /// description.
    /// </summary>
    public partial class RoomPromotion
    {
        private readonly double timestampStarted;
        private readonly double timestampExpire;
        private readonly string description;

        public RoomPromotion(double timestampStarted, double timestampExpire, string description)
        {
            this.timestampStarted = timestampStarted;
            this.timestampExpire = timestampExpire;
            this.description = description;
        }

        public double LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK()
        {
            return timestampStarted;
        }

        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return description;
        }

        /// <summary>
        /// True once the promotion's end time has passed.
        /// </summary>
        public bool CJOAHHEMKLLAEGIMJFHDLFOGEOGDHKBICOEL()
        {
            return timestampExpire <= ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }
    }
}
