using System.Runtime.CompilerServices;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    public partial class NavigatorCategory
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NavigatorCategory instance)
        {
        }
    }
}
