/*
 * Sends the action acknowledged header with no payload. The constructor calls EnsureRuntimeLoaded,
 * which forwards to RuntimeGuard.Initialize, after the base constructor has run; two static
 * helpers return fixed true and false.
 */
using Quantum.Communication.Packets.Outgoing;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace Quantum.Communication.Packets.Outgoing.Misc
{
    class ActionAcknowledgedComposer : ServerPacket
    {
        public ActionAcknowledgedComposer() : base(ServerPacketHeader.ActionAcknowledgedMessageComposer)
        {
            EnsureRuntimeLoaded();
        }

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
