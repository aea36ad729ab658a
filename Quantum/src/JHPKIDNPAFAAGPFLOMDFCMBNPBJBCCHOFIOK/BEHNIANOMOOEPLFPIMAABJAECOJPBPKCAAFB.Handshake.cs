using System;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Communication.Encryption;
using Quantum.Core;
using Quantum.Encryption.Keys;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public partial class BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB
    {
        private readonly Lazy<EncryptionHandler> _cryptography = new Lazy<EncryptionHandler>(MakeCryptography);

        /// <summary>
        /// The release's cryptography for the handshake's key exchange, made on first use under the
        /// server's RSA key from the settings file (crypto.rsa.n, .e, .d in hex); null when the
        /// settings hold no key, and the exchange's handlers then answer nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EncryptionHandler BHJEPJKEBBMGCILKEMDDHCFJEPAGKHNPPEFM()
        {
            return _cryptography.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static EncryptionHandler MakeCryptography()
        {
            ConfigurationData config = QuantumEnvironment.GetConfig();
            string n = config.GetValueOrDefault("crypto.rsa.n", "");
            if (n.Length == 0)
                return null;
            var key = new RsaKey(new BigInteger(n, 16), new BigInteger(config.GetValue("crypto.rsa.e"), 16), new BigInteger(config.GetValue("crypto.rsa.d"), 16));
            // The prime, the generator and the public key go out as signed decimal text, so each
            // must fit one signature block of the key (117 bytes for 1024 bits): 128-bit primes do.
            return new EncryptionHandler(key, 128);
        }
    }
}
