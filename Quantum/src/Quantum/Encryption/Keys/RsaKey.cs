using System;
using System.Runtime.CompilerServices;

namespace Quantum.Encryption.Keys
{
    /// <summary>
    /// The server's RSA key (written from its caller, the encryption handler): signs the key
    /// exchange's values with the private exponent, verifies signatures and decrypts what a client
    /// encrypted with the public one. Blocks are PKCS#1 v1.5: type 1 (00 01 FF… 00 data) for
    /// signatures, type 2 (00 02 random non-zero bytes 00 data) for encryption; each is the size of
    /// the modulus, most significant byte first.
    /// </summary>
    public class RsaKey
    {
        private readonly BigInteger _n;

        private readonly BigInteger _e;

        private readonly BigInteger _d;

        private readonly int _blockSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RsaKey(BigInteger n, BigInteger e, BigInteger d)
        {
            _n = n;
            _e = e;
            _d = d;
            _blockSize = n.getBytes().Length;
        }

        /// <summary>
        /// The data's signature: a type 1 block through the private exponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Sign(byte[] data)
        {
            if (data.Length > _blockSize - 11)
                throw new ArgumentException("Data too long for the key.");
            byte[] block = new byte[_blockSize];
            block[1] = 1;
            for (int i = 2; i < _blockSize - data.Length - 1; i++)
                block[i] = 0xFF;
            Buffer.BlockCopy(data, 0, block, _blockSize - data.Length, data.Length);
            return Transform(block, DoPrivate);
        }

        /// <summary>
        /// The data a signature was made of, or null when it is not a type 1 block under this key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Verify(byte[] signature)
        {
            return Unpad(Transform(signature, DoPublic), 1);
        }

        /// <summary>
        /// The data encrypted with the public exponent, or null when it is not a type 2 block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Decrypt(byte[] data)
        {
            return Unpad(Transform(data, DoPrivate), 2);
        }

        private BigInteger DoPublic(BigInteger m) => m.modPow(_e, _n);

        private BigInteger DoPrivate(BigInteger m) => m.modPow(_d, _n);

        /// <summary>
        /// The block as a number through the transform, back as a block of the modulus' size.
        /// </summary>
        private byte[] Transform(byte[] block, BigIntegerTransform transform)
        {
            byte[] result = transform(new BigInteger(block)).getBytes();
            if (result.Length >= _blockSize)
                return result;
            byte[] padded = new byte[_blockSize];
            Buffer.BlockCopy(result, 0, padded, _blockSize - result.Length, result.Length);
            return padded;
        }

        private static byte[] Unpad(byte[] block, byte type)
        {
            if (block.Length < 11 || block[0] != 0 || block[1] != type)
                return null;
            int i = 2;
            while (i < block.Length && block[i] != 0)
            {
                if (type == 1 && block[i] != 0xFF)
                    return null;
                i++;
            }
            if (i == block.Length || i < 10)
                return null;
            byte[] data = new byte[block.Length - i - 1];
            Buffer.BlockCopy(block, i + 1, data, 0, data.Length);
            return data;
        }
    }
}
