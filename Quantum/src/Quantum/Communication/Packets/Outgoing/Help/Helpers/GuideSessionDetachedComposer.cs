using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace Quantum.Communication.Packets.Outgoing.Help.Helpers
{
    /// <summary>
    /// The user is detached from the guide session (declared nowhere; written from its caller,
    /// the guide recommendation event, which sends it with 0): the number it is given. No header
    /// number ships for it: 2552.
    /// </summary>
    internal class GuideSessionDetachedComposer : ServerPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GuideSessionDetachedComposer(int value) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2552)
        {
            WriteInteger(value);
        }
    }
}
