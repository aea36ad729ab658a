/*
 * Handles a packet with the same guard chain as the other handlers, written as nested ifs instead
 * of early returns. The session must be non-null, its FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()
 * object must be non-null and pass MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN(), room must be found, and
 * a user must match the object's id. Only when all of these hold does it call
 * EJGJBIMDFFHLCANLKIGMCBEHECOEPIDLFNBK on that user with the same id. Any failed check falls
 * through to the end of the method with no effect and no exception.
 */
using ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System.Net.Sockets;
using System.Security;

namespace ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF
{
    partial class FLDBDIBLMCPMILMPIPFFKDDBIENACCFPAMIF : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
		/// <summary>
		/// Makes the same static call as the other handlers' constructors, then passes the new
		/// instance to fmw.
		/// </summary>
		public FLDBDIBLMCPMILMPIPFFKDDBIENACCFPAMIF()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            fmw((object) this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
            // The nesting depth follows the order of dependencies: each condition calls into a
            // value that the enclosing condition has already proved non-null.
            if (session != null) {
                if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null) {
                    if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN()) {
                        FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
                        // room is assigned through the out parameter and is read only inside this
                        // branch, where the lookup reported success.
                        if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room)) {
                            AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI user = room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                            // A null user means the session object's id has no match in room, so
                            // the call is skipped instead of failing.
                            if (user != null) {
                                user.EJGJBIMDFFHLCANLKIGMCBEHECOEPIDLFNBK(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                            }
						}
					}
				}
			}
		}

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void fmw(object instance)
        {
        }
    }
}
