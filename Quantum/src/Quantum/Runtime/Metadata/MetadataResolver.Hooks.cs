using System.Runtime.CompilerServices;

namespace Quantum.Runtime.Metadata
{
    internal partial class MetadataResolver
    {
        /// <summary>
        /// The per-instance hook the constructor calls; a resolver instance holds no state of its
        /// own, everything it resolves goes through the static module handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MetadataResolver instance)
        {
        }
    }
}
