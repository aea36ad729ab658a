using System.Runtime.CompilerServices;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal partial class CDAGEABNCGOIKINOCHFBFCCFCHHAMFNLNCIE
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void hmj(CDAGEABNCGOIKINOCHFBFCCFCHHAMFNLNCIE instance)
        {
        }
    }
}
