using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace Quantum.Communication.Packets.Outgoing.Rooms.Engine
{
    /// <summary>
    /// A vending machine serving a visitor (declared nowhere; written from the vending machine's
    /// interactor, which sends it to the room when the vend starts): the visitor's virtual id, then
    /// the number it passes. No header number ships for it: it takes 2800, clear of the phase's
    /// series (2400-2799).
    /// </summary>
    internal class UserVendingComposer : ServerPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserVendingComposer(int virtualId, int value) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2800)
        {
            WriteInteger(virtualId);
            WriteInteger(value);
        }
    }
}
