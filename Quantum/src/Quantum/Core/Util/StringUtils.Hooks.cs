using System.Runtime.CompilerServices;

namespace Quantum.Core.Util
{
    public partial class StringUtils
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the helpers are static, an instance holds
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void kh(StringUtils instance)
        {
        }
    }
}
