/*
 * Runs the server side of a key exchange: a Diffie-Hellman instance supplies the prime, generator
 * and public value, and an RSA key signs these as hex text and decrypts the peer's public value
 * before the shared key is computed. All four public methods read the Diffie-Hellman field, so it
 * must be set before any of them is called. Signing and shared-key calculation catch every
 * exception and return "0" or zero instead, so callers learn of failure only through those values.
 * Each static helper casts its object arguments and forwards one call.
 */
namespace Quantum.Communication.Encryption
{
    using System;
    using System.Runtime.CompilerServices;
    public partial class EncryptionHandler
    {
        private Quantum.Encryption.Keys.RsaKey _rsa;

        private Fusion.Encryption.DiffieHellman _diffieHellman;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VerifyKeys()
        {
            // Both signed values are produced and checked on every pass; if Verify returns null
            // for either one, the keys are regenerated and the loop tests both again, repeating
            // until both pass.
            while (VerifyWithRsa((object)_rsa, HexToBytes((object)GetSignedPrime())) == null
                || VerifyWithRsa((object)_rsa, (object)Quantum.Utilities.Converter.HexStringToBytes(GetSignedGenerator())) == null)
            {
                WriteLog((object)"DiffieHellman failed, restarting");
                // The loop condition then calls GetSignedPrime and GetSignedGenerator again, so
                // the values signed next come from the regenerated keys.
                _diffieHellman.GenerateKeys(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SignToHex(string text)
        {
            try
            {
                // The decimal text is turned into bytes with Encoding.Default before signing, so
                // the signature covers those bytes; for example "23" becomes 0x32 0x33 under an
                // ASCII-compatible encoding.
                byte[] bytes = (byte[])GetEncodedBytes((object)System.Text.Encoding.Default, (object)text);
                return Quantum.Utilities.Converter.BytesToHexString(_rsa.Sign(bytes));
            }
            catch
            {
                // Any failure in encoding, signing or hex conversion returns the text "0" rather
                // than throwing.
                return "0";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSignedPrime()
        {
            // The prime is written in base 10, and that decimal text is what gets signed; for
            // example, prime 23 signs the string "23".
            string prime = ((BigInteger)GetPrime((object)_diffieHellman)).ToString(10);
            return SignToHex(prime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSignedGenerator()
        {
            string str = (string)ToRadixString(GetGenerator((object)_diffieHellman), 10);
            return SignToHex(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPublicKey(bool unsigned)
        {
            string str = _diffieHellman.GetPublicKey().ToString(10);
            // If unsigned is false, the decimal public value is signed and returned as hex; if it
            // is true, the plain decimal text is returned.
            if (!unsigned)
            {
                return SignToHex(str);
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BigInteger CalculateSharedKey(string publicKey, Quantum.Communication.ConnectionInformation connection)
        {
            try
            {
                // The peer's value arrives as hex of RSA ciphertext; the decrypted bytes are read
                // as text holding decimal digits, which are parsed in base 10 before the
                // Diffie-Hellman step.
                byte[] cipher = Quantum.Utilities.Converter.HexStringToBytes(publicKey);
                byte[] keyBytes = (byte[])DecryptWithRsa((object)_rsa, (object)cipher);
                string keyText = (string)GetEncodedString((object)System.Text.Encoding.Default, (object)keyBytes);
                return (BigInteger)CalculateWithDiffieHellman((object)_diffieHellman,
                    (object)new BigInteger(keyText, 10));
            }
            catch
            {
                // Bad hex, failed decryption, non-numeric text or a failed calculation all end
                // here and return zero.
                return (BigInteger)0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object message)
        {
            // The argument is cast to string, so anything else throws InvalidCastException.
            Quantum.Core.Logging.Logger.Warn((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object HexToBytes(object hex)
        {
            return Quantum.Utilities.Converter.HexStringToBytes((string)hex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VerifyWithRsa(object rsa, object data)
        {
            return ((Quantum.Encryption.Keys.RsaKey)rsa).Verify((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncodedBytes(object encoding, object text)
        {
            return ((System.Text.Encoding)encoding).GetBytes((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrime(object diffieHellman)
        {
            return ((Fusion.Encryption.DiffieHellman)diffieHellman).GetPrime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGenerator(object diffieHellman)
        {
            return ((Fusion.Encryption.DiffieHellman)diffieHellman).GetGenerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToRadixString(object value, int radix)
        {
            return ((BigInteger)value).ToString(radix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecryptWithRsa(object rsa, object data)
        {
            return ((Quantum.Encryption.Keys.RsaKey)rsa).Decrypt((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncodedString(object encoding, object data)
        {
            return ((System.Text.Encoding)encoding).GetString((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalculateWithDiffieHellman(object diffieHellman, object publicKey)
        {
            return ((Fusion.Encryption.DiffieHellman)diffieHellman).CalculateSharedKey((BigInteger)publicKey);
        }
    }
}
