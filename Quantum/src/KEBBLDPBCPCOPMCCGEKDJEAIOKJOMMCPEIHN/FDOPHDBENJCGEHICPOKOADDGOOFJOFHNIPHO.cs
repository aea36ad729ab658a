
/*
 * Sends one GDOCEEFFOJGIABEACNLFNGCOIKCINMGOIFAM message to both ends of a ticket. The ticket is
 * found by the caller's user id. The payload comes from the caller's own
 * INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC info, not from info read through the ticket as in
 * BEPOJDGDCFHJINGNDBLGOJPAHALHDGBCJCPA. The message goes first to the caller, then to whatever the
 * ticket returns for the caller's id.
 */
namespace KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN
{
    internal partial class FDOPHDBENJCGEHICPOKOADDGOOFJOFHNIPHO : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI ticket;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP info;

            // Without a ticket for the caller's id, nothing is read or sent.
            ticket = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (ticket != null)
            {
                // Info may be null, and each field below is guarded on its own. A user with no
                // info makes both recipients get the pair 0 and "".
                info = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
                // The caller receives its own values, so both ends get identical content.
                e.SendMessage(new DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK.GDOCEEFFOJGIABEACNLFNGCOIKCINMGOIFAM(info != null ? info.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO : 0, info != null ? info.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH : ""));
                // The ticket's lookup by the caller's id is repeated rather than stored. A new
                // message is built with the same two arguments as the one sent above.
                ticket.APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()).SendMessage(new DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK.GDOCEEFFOJGIABEACNLFNGCOIKCINMGOIFAM(info != null ? info.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO : 0, info != null ? info.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH : ""));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FDOPHDBENJCGEHICPOKOADDGOOFJOFHNIPHO()
        {
            // This runs the same static call as the other constructors before the hook.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hbl(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hbl(FDOPHDBENJCGEHICPOKOADDGOOFJOFHNIPHO instance)
        {
        }
    }
}
