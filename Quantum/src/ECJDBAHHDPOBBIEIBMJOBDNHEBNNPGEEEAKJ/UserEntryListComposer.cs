/*
 * Writes a list identifier, then a count, then one five-field group per entry. Each group holds
 * three strings read from the entry's user and then two integers read from the entry itself. The
 * field order must stay exactly as written for the reader to stay aligned.
 */
namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO; using System.Collections.Generic;

    internal class UserEntryListComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        public UserEntryListComposer(int listId, List<DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> entries) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.NFNMONKLHNHLJECDBOLMDDMFADGAJPLLIPLO)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(listId);

            WriteInteger(entries.Count);
            foreach (DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE entry in entries)
            {
                AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP user = entry.CJJBBEEGLJOJBKBNLEAEHABODJNMFOPHCMLO();
                // A null user would throw at the first field read below. Swapping in the shared
                // static fallback object keeps five fields per entry, so later entries are not
                // misread.
                if (user == null)
                {
                    user = AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP.OBBEDDEAEFNJFIJFPKNCECLKCBJIFCEIBCOE;
                }

                WriteString(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                WriteString(user.Look);
                // The third string is lowercased with culture-sensitive ToLower, so "ABC" goes out
                // as "abc".
                WriteString(user.PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ().ToLower());
                WriteInteger(entry.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED);
                WriteInteger(entry.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC);
            }
        }
    }
}
