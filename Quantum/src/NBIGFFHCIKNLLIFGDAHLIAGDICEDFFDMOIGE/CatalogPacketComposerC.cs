/*
 * Static helpers over untyped arguments. Initialize makes the shared static call, ParseInt parses
 * a string, GetValue casts its argument and reads an integer from it, and two predicates return
 * constants.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

    internal class CatalogPacketComposerC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        internal static void Initialize()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        internal static int ParseInt(object text)
        {
            // int.Parse accepts surrounding whitespace and a sign, so " -42 " gives -42. "12a"
            // throws FormatException, null throws ArgumentNullException, and values beyond the int
            // range throw OverflowException.
            return int.Parse((string)text);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static int GetValue(object source)
        {
            return ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)source).FHOFFBOGLBENLEMMPAMOPOJOFDGGOFJJOKBO();
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
