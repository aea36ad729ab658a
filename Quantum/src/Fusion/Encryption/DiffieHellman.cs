/*
 * Performs one side of a Diffie-Hellman exchange using a big-integer type that has its own modPow
 * and pseudo-prime generator. GenerateKeys must run first. It sets the prime and generator,
 * drawing pseudo-primes from _random for any argument passed as null. It then draws a private key
 * from the system cryptographic generator and stores generator^PrivateKey mod prime as the public
 * key. CalculateSharedKey raises a peer's public key to the same private key modulo the stored
 * prime, so two sides using the same prime and generator reach one value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Fusion.Encryption
{
    public partial class DiffieHellman
    {
        public readonly int BitLength;
        private readonly Random _random;

        private BigInteger _prime;

        private BigInteger _generator;

        public BigInteger PrivateKey;

        private BigInteger _publicKey;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigInteger GetPrime()
        {
            return _prime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPrime(BigInteger value)
        {
            _prime = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigInteger GetGenerator()
        {
            return _generator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGenerator(BigInteger value)
        {
            _generator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigInteger GetPublicKey()
        {
            return _publicKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPublicKey(BigInteger value)
        {
            _publicKey = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GenerateKeys(BigInteger prime, BigInteger generator)
        {
            SetPrime(prime ?? GeneratePrime(BitLength, 10, _random));
            SetGenerator(generator ?? GeneratePrime(BitLength, 10, _random));
            PrivateKey = GeneratePrivateKey();

            // The larger value always becomes the modulus. For example, a generator of 23 and a
            // prime of 5 are swapped, so 5 is then raised modulo 23.
            if (IsGreater(GetGenerator(), GetPrime()))
            {
                var temp = GetGenerator();
                SetGenerator(GetPrime());
                SetPrime(temp);
            }

            SetPublicKey(GetGenerator().modPow(PrivateKey, GetPrime()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BigInteger GeneratePrivateKey()
        {
            // Uses BitLength / 8 bytes, so 256 gives 32 bytes. A BitLength below 8 gives an empty
            // array, and the indexing below would then throw.
            byte[] bytes = new byte[BitLength / 8];

            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            // Clears the high bit of the final byte before the bytes are turned into the integer.
            bytes[bytes.Length - 1] &= 127;
            return new BigInteger(bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigInteger CalculateSharedKey(BigInteger publicKey)
        {
            // Relies on the prime and PrivateKey set by GenerateKeys, so that method must be
            // called first.
            return ModPow(publicKey, PrivateKey, GetPrime());
        }

        #region HelperMethods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BigInteger GeneratePrime(int bitLength, int confidence, Random random) => BigInteger.genPseudoPrime(bitLength, confidence, random);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGreater(BigInteger left, BigInteger right) => left > right;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BigInteger ModPow(BigInteger value, BigInteger exponent, BigInteger modulus) => value.modPow(exponent, modulus);
        #endregion
    }
}
