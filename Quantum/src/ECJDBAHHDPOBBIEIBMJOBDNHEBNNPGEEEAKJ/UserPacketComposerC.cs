/*
 * Contains only two static predicates, one returning constant true and one returning constant
 * false.
 */
namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ; using System.Collections.Generic;

    internal class UserPacketComposerC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
