
/*
 * Completes the ticket held on the caller's user object. It reads a string from the incoming
 * message and records it with ticket data through one manager call. It then hands the ticket to
 * the ticket manager with a last argument of true and sends a bubble notice through a third
 * object, passing "mod_tickets". Finally it clears the field. That field works as one-shot state:
 * once cleared, a repeated request stops at the null check.
 */
namespace KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN
{
    internal class KMGLKGCKNCKGKEMLELGFBEGABJEPPJJBBFCA : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI ticket;
            string message;

            // The ticket comes from a field on the caller's user, not from the manager lookup the
            // other handlers use.
            ticket = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG;
            if (ticket == null)
            {
                return;
            }

            // The string is popped only after the null check, so a request from a user without a
            // ticket leaves its payload unread.
            message = m.PopString();
            // The arguments passed are the session, the numbers 106 and 2, the ticket's
            // CEFNMNODAOKEMFIHNPAEOJMANKGCOEBOCNML value for the caller's id, the text just read,
            // and the ticket's CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML value.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().PABBFEIPIDPCJJGGOHGPKOJHFEIOGCLOMAPJ().HGENBFGMJGAIHGOCMOHHOADBBJCFMILNEGPN(e, 106, 2, ticket.CEFNMNODAOKEMFIHNPAEOJMANKGCOEBOCNML(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()), message, ticket.CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML());
            // This is the same call as in BACICGHNFEOFICEMDMNAKMENFJEAAGJHALDJ, except that the
            // last argument is true instead of false.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().OOOCFJIMPDOCECJMOBEBCKBMDCOPLLFICJGL(ticket, ticket.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.GetId() == e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), true);
            // The bubble text says, in Spanish, that new reports are waiting. The message is sent
            // once per request.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("icon_cfh", "Hay nuevos reportes en espera.", "BUBBLE", "", ""), "mod_tickets");
            // The field is cleared only after every step above has returned. If any of those steps
            // throws, the field stays set, and a later request runs the whole sequence again.
            e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KMGLKGCKNCKGKEMLELGFBEGABJEPPJJBBFCA()
        {
            // Unlike the other handlers, this constructor calls no per-instance hook.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
