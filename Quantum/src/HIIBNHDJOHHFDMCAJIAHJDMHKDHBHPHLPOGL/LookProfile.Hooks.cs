using System.Runtime.CompilerServices;

namespace HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL
{
    public partial class LookProfile
    {
        /// <summary>
        /// The per-instance hook the constructors call; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(LookProfile instance)
        {
        }
    }
}
