/*
 * Only static members: Initialize forwards to the shared static call used ahead of writing fields,
 * and AlwaysTrue and AlwaysFalse return fixed results.
 */
namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

    internal class UserPacketComposerB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        internal static void Initialize()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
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
