using System.Runtime.CompilerServices;

namespace OFDGKHNHAKAHPCIILPEEANANMMGJHMFHKKDD
{
    public partial class CatalogPageLayout
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(CatalogPageLayout instance)
        {
        }
    }
}
