
/*
 * Replies to the caller with a single number, once a ticket is found for the caller's user id. The
 * ticket is asked for the entry matching that id, and that entry's user supplies the
 * INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC info. Its LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value, or 0
 * when there is no info, goes back in a BLOINLJCPAJFPCPJGMOFONFBCADJAAMMNOPE message.
 */
namespace KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN
{
    internal partial class BEPOJDGDCFHJINGNDBLGOJPAHALHDGBCJCPA : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI ticket;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP info;

            // This is the same manager lookup as in the other handlers. Without a ticket, no reply
            // is sent.
            ticket = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (ticket != null)
            {
                // The ticket is asked with the caller's own id, so which user's info is read
                // depends on APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF. The resulting info may be null.
                info = ticket.APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
                // A null info still produces a reply, with 0 in place of the field, so a found
                // ticket always leads to a message back to the caller.
                e.SendMessage(new DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK.BLOINLJCPAJFPCPJGMOFONFBCADJAAMMNOPE(info != null ? info.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO : 0));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BEPOJDGDCFHJINGNDBLGOJPAHALHDGBCJCPA()
        {
            // This runs the same static call as the other handlers' constructors before the hook.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hbi(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hbi(BEPOJDGDCFHJINGNDBLGOJPAHALHDGBCJCPA instance)
        {
        }
    }
}
