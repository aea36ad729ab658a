/*
 * Completes the key exchange. A client public key is accepted only after a release has been
 * assigned and before any RC4 cipher exists. The release's encryption handler derives a shared
 * key, the session's RC4 cipher is keyed with that key's bytes, and the server's own public key is
 * sent back. Most steps go through small static helpers that only cast object arguments back to
 * their types. A repeated exchange or a zero shared key ends in the -1 code call, while a missing
 * encryption handler returns with no reply at all.
 */
using AMIJDBNJJFMEPJFHGDFNFHINLNCOJPJHFABM;
using BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Runtime.CompilerServices;
using OPNHMEJNJIFEPCKONDMIJLGOOLOIGHDJPLPJ = Quantum.Communication.Encryption.EncryptionHandler;

namespace BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP
{
    public partial class NINGMFIBOFINOBKGLLMFEJIHCJKKFNDPCLDF : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The two checks enforce order: the release handler must already have run, and a
            // session that already has a cipher is refused instead of being keyed again.
            if (session.RC4Client != null || session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB == null)
            {
                session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
                return;
            }

            string publicKey = (string)GetMessageString((object)packet);
            OPNHMEJNJIFEPCKONDMIJLGOOLOIGHDJPLPJ crypto = (OPNHMEJNJIFEPCKONDMIJLGOOLOIGHDJPLPJ)GetCryptography((object)session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB);

            if (crypto == null)
                return;
            BigInteger sharedKey = crypto.CalculateSharedKey(publicKey, session.GetConnection());

            // AreNotEqual(sharedKey, 0) is false only when the derived key equals zero, so a zero
            // key is refused before it can seed the cipher.
            if (!AreNotEqual((object)sharedKey, ToBigInteger(0)))
            {
                session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
                return;
            }

            // RC4Client is set before the reply goes out, so from here on the guard at the top
            // refuses any further exchange on this session.
            session.RC4Client = new ARC4((byte[])ToByteArray((object)sharedKey));
            // The false flag is passed unchanged through GetPublicKeyString to
            // EncryptionHandler.GetPublicKey, which builds the string sent to the client.
            session.SendMessage(new IMNBCCMGEAOCFODPJCDPEFPMKFPMHHANDMND((string)GetPublicKeyString((object)crypto, false)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NINGMFIBOFINOBKGLLMFEJIHCJKKFNDPCLDF()
        {
            Initialize();
            hnl((object)this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCryptography(object release)
        {
            return ((BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB)release).BHJEPJKEBBMGCILKEMDDHCFJEPAGKHNPPEFM();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessageString(object packet)
        {
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBigInteger(int value)
        {
            return (BigInteger)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreNotEqual(object left, object right)
        {
            return (BigInteger)left != (BigInteger)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToByteArray(object value)
        {
            return ((BigInteger)value).getBytes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPublicKeyString(object crypto, bool flag)
        {
            return ((OPNHMEJNJIFEPCKONDMIJLGOOLOIGHDJPLPJ)crypto).GetPublicKey(flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hnl(object instance)
        {
        }
    }
}
