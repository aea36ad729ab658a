using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace Quantum.Communication.Packets.Outgoing.Misc
{
    /// <summary>
    /// The answer to a latency test (declared nowhere; written from the latency test event, which
    /// sends it with the client's number): that number back, so the client can time the round
    /// trip. No header number ships for it: it takes 2700, the first of P5's.
    /// </summary>
    internal class LatencyTestComposer : ServerPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LatencyTestComposer(int number) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2700)
        {
            WriteInteger(number);
        }
    }
}
