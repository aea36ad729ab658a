/*
 * Three stub classes share the same base and add no state. Each has NoInlining methods that return
 * true and false, and two also have an Initialize that makes one static call and nothing else.
 * NoInlining keeps each method as a separate call instead of letting the JIT merge it into its
 * caller.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Incoming.Achievements {

internal class AchievementEventStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class AchievementScoreStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    /// <summary>
    /// Takes no arguments and returns nothing, so its only effect is that of the static call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class AchievementUnlockStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}
}
