using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// A room's event promotion (a row of room_promotions): the Unix times it runs between.
    /// </summary>
    public class RoomPromotion
    {
        private readonly double timestampStarted;
        private readonly double timestampExpire;

        public RoomPromotion(double timestampStarted, double timestampExpire)
        {
            this.timestampStarted = timestampStarted;
            this.timestampExpire = timestampExpire;
        }

        public double LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK()
        {
            return timestampStarted;
        }

        /// <summary>
        /// True once the promotion's end time has passed.
        /// </summary>
        public bool CJOAHHEMKLLAEGIMJFHDLFOGEOGDHKBICOEL()
        {
            return timestampExpire <= ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.IHNNEAIPHEHDPBJEBEKEOPOFOFFFBBEKCIIK();
        }
    }
}
