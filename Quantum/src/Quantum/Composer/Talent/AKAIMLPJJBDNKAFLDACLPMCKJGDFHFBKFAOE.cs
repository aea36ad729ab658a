/*
 * TalentLevelComposer writes three integers in reverse parameter order, then one record per badge,
 * made of a zero and the badge code. The badge records follow directly, with no count written
 * before them. The proxy helpers each cast an object argument to a fixed type and call one member
 * on it, throwing InvalidCastException for any other type. TalentStub only forwards Initialize to
 * a static call and returns constants.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Composer.Talent {

internal class TalentStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class TalentLevelComposer : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    public TalentLevelComposer(System.Collections.Generic.IEnumerable<Quantum.Users.Badges.Badge> entries, int first, int second, int third) : base(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HBJPGFBFJCIILCDJGHNMJLCOMIONGBNOFCMP) {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        // The integers are written as third, second, first, so a call with (1, 2, 3) sends 3, 2,
        // 1.
        WriteInteger(third);
        WriteInteger(second);
        WriteInteger(first);
        // The entries are enumerated once here, so a lazy sequence is evaluated at this point.
        foreach (Quantum.Users.Badges.Badge entry in entries) {
            WriteInteger(0);
            WriteString(entry.Code);
        }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetInfoProxy(object e) => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetIdProxy(object e) => ((Quantum.Users.Badges.BadgeComponent)e).Count;


    /// <summary>
    /// Advances a non-generic enumerator and returns false once it has moved past the last element.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool MoveNextProxy(object e) => ((System.Collections.IEnumerator)e).MoveNext();


    /// <summary>
    /// A null argument throws NullReferenceException, because the cast succeeds and the Dispose
    /// call fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeProxy(object e) {
        ((System.IDisposable)e).Dispose();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}
}
