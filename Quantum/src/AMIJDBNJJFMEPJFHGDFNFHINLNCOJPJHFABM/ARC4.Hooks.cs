using System.Runtime.CompilerServices;

namespace AMIJDBNJJFMEPJFHGDFNFHINLNCOJPJHFABM
{
    public partial class ARC4
    {
        /// <summary>
        /// The per-instance hook the constructors call; a new cipher needs nothing more than the
        /// tables the constructors set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ARC4 instance)
        {
        }
    }
}
