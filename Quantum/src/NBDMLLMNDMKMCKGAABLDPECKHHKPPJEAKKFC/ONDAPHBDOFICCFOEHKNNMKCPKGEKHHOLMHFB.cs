using System;
using System.Runtime.CompilerServices;

namespace NBDMLLMNDMKMCKGAABLDPECKHHKPPJEAKKFC
{
    /// <summary>
    /// The number conversion the floor item records call on an item's heights before formatting
    /// them with two decimals (declared nowhere; written from those callers).
    /// </summary>
    internal static class ONDAPHBDOFICCFOEHKNNMKCPKGEKHHOLMHFB
    {
        /// <summary>The height as a decimal, so "{0:0.00}" rounds the value as written, not its binary form.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(double e)
        {
            return Convert.ToDecimal(e);
        }
    }
}
