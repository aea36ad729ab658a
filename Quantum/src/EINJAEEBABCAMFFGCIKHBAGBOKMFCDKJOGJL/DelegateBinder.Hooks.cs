using System.Runtime.CompilerServices;

namespace CPOKIHGBFNJEKNCDJPDGAGAODGDIIBHBLBMK
{
    internal partial class DelegateBinder
    {
        /// <summary>
        /// The per-instance hook the constructor calls; a binder instance holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void hxe(DelegateBinder instance)
        {
        }
    }
}
