/*
 * Handles an incoming message that adds a named user's id to a list held on the sender's object,
 * then replies to the sender and adds progress under "ACH_SelfModIgnoreSeen". Each guard before
 * that returns silently, so a rejected request sends nothing back.
 */
namespace KLPHLHANDNLKOCPKNLADMFBFMNAFDBBJCGBC {

    partial class BGAJKCJHNGCDOEMIJMOBGPPPFCILCBBNBIMI : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA {

        public BGAJKCJHNGCDOEMIJMOBGPPPFCILCBBNBIMI() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            gpi(this);
        }

        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m) {
            string username;
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI k;
            // Both sender checks run before the username is read, so a rejected sender leaves it
            // unread in m.
            if (!e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
                return;
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() == null)
                return;
            username = m.PopString();
            k = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.LPNPILCDENAEPCAHOFLLLDDFCGPFPDNELLIL(username);
            // A null lookup result, when no user matches the given string, ends the request.
            if (k == null)
                return;
            // Checking for the id first keeps duplicates out of the list.
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM.Contains(k.GetId()))
                return;
            // Users holding the "mod_tool" right are never added.
            if (k.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool"))
                return;
            e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM.Add(k.GetId());
            // The reply carries 1 and the name exactly as the sender sent it.
            e.SendMessage(new LOCLMMDDEJLLOPFHMLMLLGICLHBHNLOKLFMM.HBJJFAIDAFCNABEAHHLMOKOCIEJFLMFJKOEM(1, username));
            // Progress is added only after a new id was stored, so repeated requests add none.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(e, "ACH_SelfModIgnoreSeen", 1, false);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gpi(BGAJKCJHNGCDOEMIJMOBGPPPFCILCBBNBIMI instance)
        {
        }
    }
}
