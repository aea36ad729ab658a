/*
 * Contains only a pair of static predicates returning constant true and constant false.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

    internal class CatalogPacketComposerF : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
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
