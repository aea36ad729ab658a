/*
 * Writes a furniture list message with one fixed-size record per item and holds helpers used
 * alongside it. SpriteStub's proxy casts its argument to the item type and reads SpriteId, so an
 * argument of any other type throws InvalidCastException. FurnitureStub only returns constants.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Composer.Room {

internal class SpriteStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize() {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetSpriteIdProxy(object e) => ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN)e).SpriteId;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class FurnitureStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}

internal class FurnitureListComposer : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    public FurnitureListComposer(System.Collections.Generic.ICollection<JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN> items) : base(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MHHHOJMNEOBNLICNFKFJFOIIECFNDGPADPKA) {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        // The item count comes first, and each item then adds five integers and one boolean.
        WriteInteger(items.Count);
        foreach (JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN item in items) {
            WriteInteger(item.SpriteId);
            WriteInteger(0);
            WriteInteger((int)item.JJPBGFGDLHMBCLFHFDLCGODDEAJEEIBFJLAB());
            // When the flag method returns true, the value is reduced by one, so 4 is sent as 3.
            // Otherwise it is sent unchanged.
            WriteInteger(item.OEJLILKFLIJKKKFLJDKEPKGKOFCFDELDIMDC() ? item.KAPNKHKDNLHOJAGGOLMFPCHBOGFFKEFFEFPB() - 1 : item.KAPNKHKDNLHOJAGGOLMFPCHBOGFFKEFFEFPB());
            // This value is sent only under the same flag, and -1 is written in its place when the
            // flag is false.
            WriteInteger(item.OEJLILKFLIJKKKFLJDKEPKGKOFCFDELDIMDC() ? (int)item.HAEBFEENJDNBAKIAKMBONCFMADEPPNCAAEDH() : -1);
            WriteBoolean(false);
        }
    }
}
}
