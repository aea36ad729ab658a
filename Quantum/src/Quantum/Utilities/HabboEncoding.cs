using System.Runtime.CompilerServices;

namespace Quantum.Utilities
{
    /// <summary>
    /// Reads and writes the big-endian integers of the wire format.
    /// </summary>
    public static class HabboEncoding
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DecodeInt32(byte[] v)
        {
            return DecodeInt32(v, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DecodeInt32(byte[] v, int offset)
        {
            return (v[offset] << 24) | (v[offset + 1] << 16) | (v[offset + 2] << 8) | v[offset + 3];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short DecodeInt16(byte[] v, int offset)
        {
            return (short)((v[offset] << 8) | v[offset + 1]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] EncodeInt32(int v)
        {
            return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] EncodeInt16(short v)
        {
            return new[] { (byte)(v >> 8), (byte)v };
        }
    }
}
