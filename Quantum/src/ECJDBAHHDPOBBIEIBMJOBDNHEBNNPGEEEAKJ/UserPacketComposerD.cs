/*
 * Static helpers that take untyped object arguments and cast them. GetId and GetText read an
 * integer and a string from the same record type that RecordListComposer writes. Concat joins two
 * strings, and two predicates return constants.
 */
namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

    internal class UserPacketComposerD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        internal static void Initialize()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        internal static int GetId(object record)
        {
            // A non-record argument throws InvalidCastException. A null argument casts to null and
            // then throws NullReferenceException at the call.
            return ((GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP)record).JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI();
        }

        internal static object Concat(object first, object second)
        {
            // Null operands concatenate as empty strings, so Concat(null, "a") returns "a". A
            // non-string argument throws on the cast.
            return (string)first + (string)second;
        }

        internal static object GetText(object record)
        {
            return ((GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP)record).HDGALGIGCOEGPGICPDJBLODEOKELKPIEGBCF();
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
