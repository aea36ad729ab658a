/*
 * Maps a byte to a CodeKind through a fixed table, and offers two helpers that return constant
 * booleans.
 */
using System;

namespace Helpers
{
    public static partial class ByteMapping
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ByteMapping.CodeKind FromByte(Byte e)
        {
            // Bytes 0, 1, 6 and 7 keep their value, while 2 through 5 are reordered, so 2 gives 5
            // and 4 gives 2.
            switch (e)
            {
                case 0: return 0;
                case 1: return (CodeKind)0x1;
                case 2: return (CodeKind)0x5;
                case 3: return (CodeKind)0x4;
                case 4: return (CodeKind)0x2;
                case 5: return (CodeKind)0x3;
                case 6: return (CodeKind)0x6;
                case 7: return (CodeKind)0x7;
                // Bytes above 7 also yield 0, so they can't be told apart from input 0.
                default: return (ByteMapping.CodeKind)0;
            }
        }

        /// <summary>
        /// NoInlining keeps the JIT from folding this constant into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

    }
}
