/*
 * Holds helpers that cast an object argument to a fixed type and call one member on it, throwing
 * InvalidCastException for other types. It also has an Initialize that forwards to a static call.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Packets.Support {

internal class TextStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ToLowerProxy(object e) => ((string)e).ToLower();


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ReadValueProxy(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();


    /// <summary>
    /// The cast requires exactly this List type, so other collections throw even though they also
    /// expose Count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountProxy(object e) => ((System.Collections.Generic.List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}
}
