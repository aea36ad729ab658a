/*
 * Contains only two static predicates, returning constant true and constant false respectively.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

    public class CatalogPacketComposerA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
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
