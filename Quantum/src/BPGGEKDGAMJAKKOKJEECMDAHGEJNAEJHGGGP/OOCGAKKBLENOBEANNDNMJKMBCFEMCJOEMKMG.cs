/*
 * Starts the key exchange by sending the client the signed prime and generator from the encryption
 * handler of the session's release. The request is refused with the -1 code call when
 * JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM() is null, when no release is set, or when an RC4 cipher
 * already exists. Nothing is sent if the release has no encryption handler.
 */
using BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Runtime.CompilerServices;
using OPNHMEJNJIFEPCKONDMIJLGOOLOIGHDJPLPJ = Quantum.Communication.Encryption.EncryptionHandler;

namespace BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP
{
    public class OOCGAKKBLENOBEANNDNMJKMBCFEMCJOEMKMG : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The release and cipher checks match those in NINGMFIBOFINOBKGLLMFEJIHCJKKFNDPCLDF,
            // so prime and generator can only be requested between release selection and keying.
            if (session.JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM() == null || session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB == null || session.RC4Client != null)
            {
                session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
                return;
            }

            OPNHMEJNJIFEPCKONDMIJLGOOLOIGHDJPLPJ crypto = session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.BHJEPJKEBBMGCILKEMDDHCFJEPAGKHNPPEFM();

            if (crypto == null)
                return;

            NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH composer = new PAJEFPFNKMFGGOONJOOGFKIENKDHBBLBIAIN(crypto.GetSignedPrime(), crypto.GetSignedGenerator());
            session.SendMessage(composer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OOCGAKKBLENOBEANNDNMJKMBCFEMCJOEMKMG()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
