using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK
{
    /// <summary>
    /// A help ticket's details (declared nowhere; written from its caller, KEBBLD…'s FDOPHD…,
    /// which sends them to both parties): the number and the text it gives.
    /// </summary>
    internal class GDOCEEFFOJGIABEACNLFNGCOIKCINMGOIFAM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GDOCEEFFOJGIABEACNLFNGCOIKCINMGOIFAM(int value, string text) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2508)
        {
            WriteInteger(value);
            WriteString(text);
        }
    }
}
