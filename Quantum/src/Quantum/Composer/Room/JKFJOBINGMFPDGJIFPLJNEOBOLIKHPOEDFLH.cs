/*
 * Sends the parts of a furniture item as two parallel lists: first every part id, then every part
 * string, each list preceded by the same count. A receiver can pair the lists only by position, so
 * both loops must visit the parts in the same order. SwitchFurniStub only holds helpers that
 * return constants.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quantum.Composer.Room {

internal class SwitchFurniPartsComposer : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    public SwitchFurniPartsComposer(System.Collections.Generic.ICollection<CKBMAGJOOMIJLKGOKKBBLDEDGBHPHPDHOOGI.PKAMNHCJIFPKCJMCDOGLENBFMELLICOKICMM> parts) : base(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.DNCIFCBDLNFCLBNJEBKIIINALCLODEIHECEL) {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        WriteInteger(parts.Count);
        // ToList copies the collection before iterating, and each loop makes its own copy, so the
        // collection must not change between the two loops.
        foreach (CKBMAGJOOMIJLKGOKKBBLDEDGBHPHPDHOOGI.PKAMNHCJIFPKCJMCDOGLENBFMELLICOKICMM part in parts.ToList()) {
            WriteInteger(part.PartId);
        }

        WriteInteger(parts.Count);
        foreach (CKBMAGJOOMIJLKGOKKBBLDEDGBHPHPDHOOGI.PKAMNHCJIFPKCJMCDOGLENBFMELLICOKICMM part in parts.ToList()) {
            WriteString(part.Part);
        }
    }
}

internal class SwitchFurniStub : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue() => true;


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse() => false;
}
}
