/*
 * A server packet type with no constructor here; EnsureRuntimeLoaded only calls
 * RuntimeGuard.Initialize, and the two remaining static helpers return fixed true and false.
 */
using Quantum.Communication.Packets.Outgoing;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace Quantum.Communication.Packets.Outgoing.Misc
{
    class ValueUpdateComposer : ServerPacket
    {
        internal static void EnsureRuntimeLoaded()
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
