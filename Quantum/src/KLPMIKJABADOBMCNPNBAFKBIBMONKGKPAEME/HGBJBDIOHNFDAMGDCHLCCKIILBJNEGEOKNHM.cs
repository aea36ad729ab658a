using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME
{
    /// <summary>
    /// A plain alert (declared nowhere; written from its callers): the one text shown to the user
    /// in an alert window, as the client's alert, the wired boxes' refusals and the game rewards'
    /// notices give it.
    /// </summary>
    internal class HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM(string message) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM)
        {
            WriteString(message);
        }
    }
}
