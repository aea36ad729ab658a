using System.Runtime.CompilerServices;

namespace DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF
{
    public partial class CoordinateKey
    {
        /// <summary>
        /// The per-instance hook the constructors call; the instance needs nothing beyond the
        /// fields its constructor sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(CoordinateKey instance)
        {
        }
    }
}
