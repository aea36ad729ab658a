using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK
{
    /// <summary>
    /// A guide's duty status (declared nowhere; written from its caller, KEBBLD…'s duty handler):
    /// the duty flag asked for, the guides on duty, then the two numbers it gives (0, 0).
    /// </summary>
    internal class NEBCIKGPCBEOJAPENJFHHFOPJHNPLDFJKCMK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NEBCIKGPCBEOJAPENJFHHFOPJHNPLDFJKCMK(bool onDuty, int guides, int first, int second) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2506)
        {
            WriteBoolean(onDuty);
            WriteInteger(guides);
            WriteInteger(first);
            WriteInteger(second);
        }
    }
}
