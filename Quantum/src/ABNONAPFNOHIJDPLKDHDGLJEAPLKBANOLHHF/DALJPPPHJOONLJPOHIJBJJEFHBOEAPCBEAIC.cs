/*
 * Handles an incoming packet for a session in four steps: it checks the session, finds room
 * through the ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ accessor chain, resolves the session's user in
 * room, and calls CIHHAOPEIONMPBBBGDGFKHJCNPKEBEFKCIHP on that user. Every guard returns without
 * throwing, so an incomplete session or a failed lookup leaves everything unchanged.
 */
namespace ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF
{
    class DALJPPPHJOONLJPOHIJBJJEFHBOEAPCBEAIC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
		public DALJPPPHJOONLJPOHIJBJJEFHBOEAPCBEAIC()
        {
            // Runs the shared static call on every construction, before the handler can be used.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// The checks must stay in this order because each later step dereferences the result
			// of FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(). Testing for null first keeps the boolean
			// check from throwing.
			if (session == null) {
				return;
			}
			if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null) {
				return;
			}
			if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN()) {
				return;
			}
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
			// Try-style lookup keyed on BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() of the session
			// object; on false, room is not usable, so the method exits before touching it.
			if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room)) {
				return;
			}
			// The user is found by the same id that is passed to
			// CIHHAOPEIONMPBBBGDGFKHJCNPKEBEFKCIHP below, so that call receives the id of the user
			// it is invoked on.
			AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI user = room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (user == null) {
                return;
            }
			user.CIHHAOPEIONMPBBBGDGFKHJCNPKEBEFKCIHP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
		}
    }
}
