
/*
 * Handles a request from a user who has a ticket. It looks the ticket up by the caller's user id
 * through the shared manager reached from the global singleton. If a ticket is found, it hands the
 * ticket back to that same manager, together with whether the caller is the ticket's
 * DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user.
 */
namespace KEBBLDPBCPCOPMCCGEKDJEAIOKJOMMCPEIHN
{
    internal partial class BACICGHNFEOFICEMDMNAKMENFJEAAGJHALDJ : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI ticket;

            // A null result means the manager knows no ticket for the caller's id, and the method
            // then does nothing.
            ticket = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (ticket != null)
            {
                // The second argument is true only when the caller's id equals the id of the
                // ticket's DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI member, so one call serves either
                // side of the ticket. The third argument is false here, while
                // KMGLKGCKNCKGKEMLELGFBEGABJEPPJJBBFCA passes true to the same method.
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().OOOCFJIMPDOCECJMOBEBCKBMDCOPLLFICJGL(ticket, ticket.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.GetId() == e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BACICGHNFEOFICEMDMNAKMENFJEAAGJHALDJ()
        {
            // This static call runs on every construction, before the hook below.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hbe(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hbe(BACICGHNFEOFICEMDMNAKMENFJEAAGJHALDJ instance)
        {
        }
    }
}
