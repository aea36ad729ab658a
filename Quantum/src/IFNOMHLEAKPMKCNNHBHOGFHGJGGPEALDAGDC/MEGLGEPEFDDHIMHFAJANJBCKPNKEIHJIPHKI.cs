using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace IFNOMHLEAKPMKCNNHBHOGFHGJGGPEALDAGDC
{
    /// <summary>
    /// The fixed reply LPIEOB…'s handler sends (declared nowhere; written from its caller, which
    /// gives it nothing): the header alone.
    /// </summary>
    internal class MEGLGEPEFDDHIMHFAJANJBCKPNKEIHJIPHKI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MEGLGEPEFDDHIMHFAJANJBCKPNKEIHJIPHKI() : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2503)
        {
        }
    }
}
