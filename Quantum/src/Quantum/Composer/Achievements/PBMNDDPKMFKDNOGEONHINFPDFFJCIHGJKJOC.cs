/*
 * Builds outgoing achievement messages from badge definitions and user progress.
 * AchievementsComposer walks the full badge list and looks up the user's progress for each badge
 * by its code. It then picks the level to show and writes a fixed sequence of fields per badge,
 * followed by one trailing string. AchievementLevelsComposer writes the level table of every
 * achievement. The stub classes only hold NoInlining helpers that return constants, and some have
 * an Initialize that makes the same static call the composers make first. In both composers the
 * order of the Write calls sets the field layout, so reordering them changes the message.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Composer.Achievements {

internal class AchievementRequestStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class AchievementListStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class AchievementsComposer : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    public AchievementsComposer(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN user, System.Collections.Generic.List<ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA> allBadges) : base(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.NFJPGNKEAFNAODJCFFDEFCLBEKLKOEICAKLD) {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        // The count comes first, so exactly one entry must follow for each badge in the list,
        // including badges the user has never progressed.
        WriteInteger(allBadges.Count);
        foreach (ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement in allBadges) {
            ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN progress = user.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PICBPJMNPJILIKMFKDIFBPIDAOAINMGCJIAO(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ);
            // The level shown is the one after the stored progress value, or 1 when the user has
            // no progress for this code. For example, a stored value of 2 gives level 3.
            int level = (progress != null) ? progress.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC + 1 : 1;
            int levelCount = achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.Count;
            // Clamps to the last level. With 5 levels and a stored value of 5, the computed level
            // 6 becomes 5.
            level = (level > levelCount) ? levelCount : level;
            // The level table is looked up with the clamped level as its key, so it must hold an
            // entry under that number.
            ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH levelData = achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB[level];
            WriteInteger(achievement.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            WriteInteger(level);
            // The level number is appended to the code as text, so each level of the same badge
            // yields a different string.
            WriteString(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ + level);
            WriteInteger(1);
            WriteInteger(levelData.CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM);
            WriteInteger(levelData.OEAFINJOPPDKBNIJIJKNHGELAHMKJPDMIIFM);
            WriteInteger(levelData.HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC);
            // Sends the current progress counter, or 0 for a badge the user has not started.
            WriteInteger((progress != null) ? progress.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD : 0);
            // True only once the stored value reaches the level count, which is the same case in
            // which the level was clamped above.
            WriteBoolean(progress != null && progress.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC >= levelCount);
            WriteString(achievement.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
            WriteString(string.Empty);
            WriteInteger(levelCount);
            WriteInteger(0);
        }
        // One string follows the last entry and is written even when the badge list is empty.
        WriteString("");
    }
}

internal class AchievementProgressStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class AchievementDataStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class AchievementLevelsComposer : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    public AchievementLevelsComposer(System.Collections.Generic.Dictionary<string, ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA> data) : base(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CLIOMBKPIBIBNABCGFFCKDODKNAKFODMBLJD) {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        // Entries follow in the dictionary's enumeration order, not in any sorted order.
        WriteInteger(data.Count);
        foreach (ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement in data.Values) {
            // Replace removes every occurrence of "ACH_" in the code, not only a leading one.
            WriteString(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ.Replace("ACH_", ""));
            // The level count comes before one pair of integers per level.
            WriteInteger(achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.Count);
            foreach (ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH level in achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.Values) {
                WriteInteger(level.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC);
                WriteInteger(level.CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM);
            }
        }
    }
}
}
