using System.Runtime.CompilerServices;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    public partial class NavigatorEntry
    {
        /// <summary>
        /// The per-instance hook the constructors call; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NavigatorEntry instance)
        {
        }
    }
}
