/*
 * Handles one incoming packet by asking a manager, reached through the shared static entry point,
 * for an offer, and stops at once when the offer is null. When the current Unix timestamp is less
 * than 43200 above the user's stored value and the user's flag is still false, it sends one extra
 * message and sets that flag. It then sends a message built from a field of the offer. Small
 * static helpers cast from object to the concrete session, user and message types.
 */
using System.Runtime.CompilerServices;

using Quantum;

namespace DHMLBCAPKHPKKGNAGMKONEFIBECLGHDOCNDO
{
   class DEJHKJEELNNOPCOMAPLAAAPLDDHFALAIHCOL : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
         // The lookup is called with true, and a null result ends the handler before anything is
         // sent.
         FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP offer = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM) GetManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).KCMIICEEJHFEJDKMCPGBBOJKJACOFHIKKLMD(true);

         if (offer == null)
         {
            return;
         }

         // The difference is rounded up before conversion, so a stored value of 1000 and a
         // timestamp of 1000.2 give 1, which passes; a difference of 43200 or more skips the
         // block, and one beyond int range makes Convert.ToInt32 throw.
         if (System.Convert.ToInt32(System.Math.Ceiling(GetTimestamp() - System.Convert.ToDouble(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) GetUser(session)).GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH()))) < 43200
            && !HasReceived(GetUser(session)))
         {
            session.SendMessage(new HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED.GMPDIPJGAGBIGAKKFGKCOJHEJNBNNDPFIMDC(true));
            // With the flag set, later packets skip this block until something sets the flag back
            // to false.
            SetReceived(GetUser(session), true);
         }

         // Reached on every call with a non-null offer, whether or not the block above ran.
         Send(session, new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(offer.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DEJHKJEELNNOPCOMAPLAAAPLDDHFALAIHCOL()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static object GetManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) game).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static double GetTimestamp()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static object GetUser(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool HasReceived(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) user).EMFIBKIAONDJHNKDDGJKHGBFAJPCCABPMCJH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetReceived(object user, bool value)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) user).EMFIBKIAONDJHNKDDGJKHGBFAJPCCABPMCJH = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Send(object session, object message)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK) message);
        }
   }
}
