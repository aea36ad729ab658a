/*
 * Sends a staff session the chat log attached to one moderation ticket. Parse checks the session,
 * then the Habbo, then the "mod_tickets" right, and returns silently if any check fails. It reads
 * a ticket id and fetches that ticket from the moderation manager. It then gets room data for the
 * ticket's RoomId and sends a ModeratorTicketChatlogComposer made from the ticket, that data and
 * the ticket's Timestamp. GetGame is called twice, and each call fetches the game again from
 * QuantumEnvironment.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Moderation;
using Quantum.Core;
using Quantum.HabboHotel.Moderation;
using Quantum.HabboHotel.Users.Permissions;

namespace Quantum.Communication.Packets.Incoming.Moderation
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal partial class GetModeratorTicketChatlogsEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            ModerationTicket ticket;
            if (session == null)
            {
                return;
            }
            // This null check goes through the same static GetHabbo helper that the permission
            // check uses, so the object tested is the one dereferenced next.
            if (GetHabbo(session) == null)
            {
                return;
            }
            if (!HasRight(GetPermissions(GetHabbo(session)), "mod_tickets"))
            {
                return;
            }
            // The ticket id is the first integer in the packet. An unknown id yields null, and the
            // handler then ends without replying.
            ticket = GetTicket(GetGame().GetModerationManager(), PopInt(packet));
            if (ticket == null)
            {
                return;
            }
            // The room data is fetched using the ticket's own RoomId, not a value from the packet.
            // It goes to the composer as returned, with no check in between.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data = GetGame().GetRoomManager().JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(ticket.RoomId);
            // The timestamp comes from the ticket itself rather than from the room or the current
            // time.
            session.SendPacket(new ModeratorTicketChatlogComposer(ticket, data, ticket.Timestamp));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetModeratorTicketChatlogsEvent()
        {
            // Initialize runs first, then the empty per-instance hook, on every construction.
            Quantum.Runtime.RuntimeGuard.Initialize();
            InitializeHandler(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHandler(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Habbo GetHabbo(GameClient session)
        {
            return session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PermissionComponent GetPermissions(Habbo habbo)
        {
            return habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(PermissionComponent permissions, string right)
        {
            return permissions.HasRight(right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game GetGame()
        {
            return QuantumEnvironment.GetGame();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(ClientPacket packet)
        {
            return packet.PopInt();
        }

        /// <summary>
        /// Forwards to the manager's GetTicket. Parse stops when this returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModerationTicket GetTicket(CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC manager, int ticketId)
        {
            return manager.GetTicket(ticketId);
        }
    }
}
