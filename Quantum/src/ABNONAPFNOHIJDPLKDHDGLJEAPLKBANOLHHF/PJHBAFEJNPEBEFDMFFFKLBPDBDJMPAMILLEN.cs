/*
 * Handles a packet with the same session checks and room lookup as the other handlers, but acts on
 * room directly. It calls DJGIIIOIHLHEBDMBPGEHLGLHPHPHBJNNCHPD with the session object's id
 * instead of first resolving a user. An outer null check on session wraps early returns for the
 * later guards, and every failed check ends the method quietly.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System.Net.Sockets;
using System.Security;

namespace ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF
{
    class PJHBAFEJNPEBEFDMFFFKLBPDBDJMPAMILLEN : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
		public PJHBAFEJNPEBEFDMFFFKLBPDBDJMPAMILLEN()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
            // A null session skips the whole body; the remaining checks return early inside this
            // block.
            if (session != null) {
                if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null) {
                    return;
                }
                if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN()) {
                    return;
                }
                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
                // The lookup key is BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() of the session object;
                // on failure the method returns before room is used.
                if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room)) {
                    return;
                }
				// No user lookup comes before this call, so unlike the other handlers it runs even
				// when room holds no user for the id. How an unknown id is treated is decided
				// inside room.
				room.DJGIIIOIHLHEBDMBPGEHLGLHPHPHBJNNCHPD(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
			}
		}
    }
}
