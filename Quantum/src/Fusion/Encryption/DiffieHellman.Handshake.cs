using System;
using System.Runtime.CompilerServices;

namespace Fusion.Encryption
{
    public partial class DiffieHellman
    {
        /// <summary>
        /// A key pair whose primes are bitLength bits long (its bit length and the random source
        /// its primes are drawn from, which nothing else sets); GenerateKeys makes the keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiffieHellman(int bitLength)
        {
            BitLength = bitLength;
            _random = new Random();
        }
    }
}
