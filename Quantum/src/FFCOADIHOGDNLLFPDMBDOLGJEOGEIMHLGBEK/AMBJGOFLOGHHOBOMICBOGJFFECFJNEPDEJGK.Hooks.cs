using System.Runtime.CompilerServices;

namespace FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK
{
    public sealed partial class AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK
    {
        /// <summary>
        /// The per-instance hook the constructors call; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK instance)
        {
        }
    }
}
