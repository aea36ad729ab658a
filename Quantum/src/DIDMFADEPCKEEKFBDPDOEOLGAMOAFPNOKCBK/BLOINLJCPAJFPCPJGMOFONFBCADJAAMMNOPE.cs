using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DIDMFADEPCKEEKFBDPDOEOLGAMOAFPNOKCBK
{
    /// <summary>
    /// The other party of the sender's help ticket (declared nowhere; written from its caller,
    /// KEBBLD…'s BEPOJD…): the number it gives from that party (0 when none).
    /// </summary>
    internal class BLOINLJCPAJFPCPJGMOFONFBCADJAAMMNOPE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BLOINLJCPAJFPCPJGMOFONFBCADJAAMMNOPE(int value) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2507)
        {
            WriteInteger(value);
        }
    }
}
