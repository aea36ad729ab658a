using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace ODICJGAAHFBNBHLKLNCJONALCPPLBDDIKNII
{
    /// <summary>
    /// Sent to a user entering a room that has a group (declared nowhere; written from its caller,
    /// the room entry IJDFBP….EMEFGI…, which gives it false): the flag.
    /// </summary>
    internal class JMFHICPPENLMHHIFEFJHOKHHJALOLFOAKHDP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JMFHICPPENLMHHIFEFJHOKHHJALOLFOAKHDP(bool flag) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2520)
        {
            WriteBoolean(flag);
        }
    }
}
