/*
 * Builds a packet that carries only the furni list update header; RuntimeGuard.Initialize runs
 * after the base constructor sets the header, and two static helpers return fixed true and false.
 */
using Quantum.Communication.Packets.Outgoing;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Quantum.Communication.Packets.Outgoing.Inventory.Furni
{
    class FurniListUpdateComposer : ServerPacket
    {
        public FurniListUpdateComposer() : base(ServerPacketHeader.FurniListUpdateMessageComposer)
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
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
