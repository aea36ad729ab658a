/*
 * Closes a moderation ticket for a staff session. Parse drops the request silently unless the
 * session and its Habbo exist and the permission component grants "mod_tool". It then reads three
 * integers and hands two of them to the moderation manager's CloseTicket. The static helpers each
 * forward a single call, so every check and the order of the reads live in Parse.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using Quantum.HabboHotel.Users.Permissions;

namespace Quantum.Communication.Packets.Incoming.Moderation
{
    internal class CloseTicketEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            int result;
            int ticketId;
            // A null session or Habbo ends handling with no reply, and both checks run before the
            // permission lookup dereferences the Habbo.
            if (session == null)
            {
                return;
            }
            if (session.GetHabbo() == null)
            {
                return;
            }
            if (!HasRight(GetHabbo(session).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK(), "mod_tool"))
            {
                return;
            }
            // The reads follow the packet layout: result first, then an integer popped only to
            // move past it, then the ticket id. Reordering these pops would swap the values.
            result = packet.PopInt();
            packet.PopInt();
            ticketId = packet.PopInt();
            // CloseTicket takes ticketId before result, which is the reverse of the order they
            // were read.
            CloseTicket(QuantumEnvironment.GetGame().GetModerationManager(), session, ticketId, result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloseTicketEvent()
        {
            // Every construction calls RuntimeGuard.Initialize through EnsureRuntime before the
            // handler is used.
            EnsureRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI GetHabbo(GameClient session)
        {
            return session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(PermissionComponent permissions, string right)
        {
            return permissions.HasRight(right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseTicket(CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC manager, GameClient session, int ticketId, int result)
        {
            manager.CloseTicket(session, ticketId, result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
