/*
 * Builds a message that writes no fields of its own. The constructor passes a fixed enumeration
 * value to the base and then runs Initialize, which makes the shared static call the other
 * composers make before writing.
 */
namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK; using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

    public class EmptyNotificationComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        public EmptyNotificationComposer() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LHHPDLNDDIFFMOIKJBIKCMPKOOEOIJEGJCIJ)
        {
            Initialize();
        }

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
