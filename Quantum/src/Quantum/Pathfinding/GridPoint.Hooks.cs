using System.Runtime.CompilerServices;

namespace Quantum.Pathfinding
{
    public partial struct GridPoint
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the point needs nothing beyond the fields
        /// its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GridPoint instance)
        {
        }
    }
}
