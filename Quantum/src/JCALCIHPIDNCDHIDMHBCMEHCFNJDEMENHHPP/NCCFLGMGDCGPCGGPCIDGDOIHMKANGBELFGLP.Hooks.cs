using System.Runtime.CompilerServices;

namespace JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP
{
    partial class NCCFLGMGDCGPCGGPCIDGDOIHMKANGBELFGLP
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NCCFLGMGDCGPCGGPCIDGDOIHMKANGBELFGLP instance)
        {
        }
    }
}
