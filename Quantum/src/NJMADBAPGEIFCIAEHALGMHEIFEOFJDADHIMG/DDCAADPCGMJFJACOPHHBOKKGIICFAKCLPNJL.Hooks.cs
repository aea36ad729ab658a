using System.Runtime.CompilerServices;

namespace NJMADBAPGEIFCIAEHALGMHEIFEOFJDADHIMG
{
    internal partial class DDCAADPCGMJFJACOPHHBOKKGIICFAKCLPNJL
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void glk(DDCAADPCGMJFJACOPHHBOKKGIICFAKCLPNJL instance)
        {
        }
    }
}
