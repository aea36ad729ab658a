/*
 * IsEmpty casts its argument to string and reports null or zero length. IsEmpty(null) and
 * IsEmpty("") are true, IsEmpty(" ") is false, and a non-string argument throws
 * InvalidCastException.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

    internal class CatalogPacketComposerH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        internal static bool IsEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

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
