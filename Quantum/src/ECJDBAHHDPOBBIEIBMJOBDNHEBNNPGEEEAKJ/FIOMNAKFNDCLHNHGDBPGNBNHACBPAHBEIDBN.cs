/*
 * Builds outgoing messages. Each class passes a header to the shared base constructor, makes the
 * same static call before anything is written, then appends integers, strings and booleans with
 * the base's write methods. The reader must take the fields back in exactly the order they are
 * written. One class carries only its header. Another lists a category's achievements, each with
 * the level the user works toward next and their progress on it.
 */
using System;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    /// <summary>
    /// Its constructor gives the base the CloseConnectionComposer header and then runs only the
    /// shared static call, so the message has a header and no fields.
    /// </summary>
    public class BHNENLMDGLPMDGIEAKIEPDEOPOFILNPGNLJO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BHNENLMDGLPMDGIEAKIEPDEOPOFILNPGNLJO() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CloseConnectionComposer)
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

    }
    internal class AGNINLMJNBNMPGHNBBAMKPKAFCOGOGJMHBGI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() 
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() 
        {
            return false;
        }

    }
    internal class BLDPJBLGKCEOADLPPGEDFHKAIKNHAGGCKDCI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        /// <summary>
        /// Writes the category's number and the achievement count, then a fixed block of fields per
        /// achievement, and ends with one empty string after the last block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BLDPJBLGKCEOADLPPGEDFHKAIKNHAGGCKDCI(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habbo, System.Collections.Generic.ICollection<ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA> achievements, GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP category) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.AchievementsComposer)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(category.JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI());
            // The count goes before the entries so the reader knows how many blocks follow; it is
            // taken from the same collection the loop walks.
            WriteInteger(achievements.Count);
            foreach (ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement in achievements)
            {
                // Looks up the user's progress by the achievement's key; the result is null when
                // nothing is found, and every later use checks for that.
                ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN progress = habbo.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PICBPJMNPJILIKMFKDIFBPIDAOAINMGCJIAO(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ);
                // Picks the level to show. No progress gives 1; otherwise the next level, unless
                // the stored level already equals the number of levels. With 5 levels, stored
                // level 3 gives 4 and stored level 5 stays 5.
                int targetLevel = progress != null ? progress.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC != achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.Count ? progress.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC + 1 : progress.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC : 1;
                // Indexes the achievement's level collection with targetLevel itself, not
                // targetLevel minus one.
                ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH level = achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB[targetLevel];
                WriteInteger(achievement.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteInteger(targetLevel);
                // Joins the key and the level number, so key "abc" at target level 4 gives "abc4".
                WriteString(string.Concat(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ, targetLevel));
                // The same level field is written twice in a row, and the reader expects both
                // copies.
                WriteInteger(level.CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM);
                WriteInteger(level.CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM);

                WriteInteger(level.OEAFINJOPPDKBNIJIJKNHGELAHMKJPDMIIFM);
                WriteInteger(0);
                // The user's stored progress value, or 0 when there is no progress entry.
                WriteInteger(progress != null ? progress.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD : 0);
                // True only when the stored level has reached the number of levels; with 5 levels,
                // stored level 5 gives true and 4 gives false.
                WriteBoolean(progress != null ? progress.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC >= achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.Count : false);
                WriteString(achievement.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
                WriteString(category.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
                WriteInteger(0);
                WriteInteger(0);
            }
            // A single empty string closes the message after all entries.
            WriteString("");
        }
    }
    internal class NIFCCKNCAEGFLKIBCAGOIOMHHOALPFPNKCND : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() 
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() 
        {
            return false;
        }
    }
}
