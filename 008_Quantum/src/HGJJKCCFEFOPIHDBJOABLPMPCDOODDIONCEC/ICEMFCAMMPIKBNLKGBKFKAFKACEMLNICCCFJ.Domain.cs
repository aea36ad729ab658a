using System.Runtime.CompilerServices;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
    {
        /// <summary>
        /// The current Unix time in seconds, which expiry times (bans, widgets, timers) are
        /// compared against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double IHNNEAIPHEHDPBJEBEKEOPOFOFFFBBEKCIIK()
        {
            return GetUnixTimestamp();
        }
    }
}
