using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Quantum.Utilities
{
    /// <summary>
    /// Hex text to bytes and back, as the encryption handler sends and reads the key exchange's
    /// signed and encrypted values (written from its callers).
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// The bytes of the hex text, two digits a byte (either case).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] HexStringToBytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }

        /// <summary>
        /// The bytes as hex text, two lower-case digits a byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BytesToHexString(byte[] bytes)
        {
            var hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                hex.Append(b.ToString("x2"));
            return hex.ToString();
        }
    }
}
