namespace Quantum.Communication.Encryption
{
    using System.Runtime.CompilerServices;
    public partial class EncryptionHandler
    {
        /// <summary>
        /// The key exchange's cryptography under the server's RSA key: a Diffie-Hellman key pair
        /// with primes of the given bits is made and remade until its signed prime and generator
        /// verify (VerifyKeys).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EncryptionHandler(Quantum.Encryption.Keys.RsaKey rsa, int bitLength)
        {
            _rsa = rsa;
            _diffieHellman = new Fusion.Encryption.DiffieHellman(bitLength);
            _diffieHellman.GenerateKeys(null, null);
            VerifyKeys();
        }
    }
}
