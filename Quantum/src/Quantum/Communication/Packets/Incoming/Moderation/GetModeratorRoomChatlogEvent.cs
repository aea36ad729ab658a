/*
 * Sends a staff session the chat log of a room. After null checks on the session and its Habbo and
 * a check for the "mod_see_whispers" right, Parse skips one integer and reads a room id. It asks
 * the room manager for a Room with an out parameter, and if that lookup succeeds it sends a
 * ModeratorRoomChatlogComposer built from the room. The helpers each forward one call to the
 * session, the packet or QuantumEnvironment.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Moderation;
using Quantum.Core;
using Quantum.HabboHotel.Users.Permissions;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Communication.Packets.Incoming.Moderation
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal class GetModeratorRoomChatlogEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session == null)
            {
                return;
            }
            if (session.GetHabbo() == null)
            {
                return;
            }
            if (!HasRight(GetHabbo(session).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK(), "mod_see_whispers"))
            {
                return;
            }
            // The first integer is read and discarded. The room id is the second integer, so these
            // two pops must stay in this order.
            PopInt(packet);
            Room room;
            // If the lookup returns false, the handler ends without replying to the session.
            if (!GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(PopInt(packet), out room))
            {
                return;
            }
            try
            {
                session.SendPacket(new ModeratorRoomChatlogComposer(room));
            }
            catch
            {
                session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Overflow :/");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetModeratorRoomChatlogEvent()
        {
            // Each construction calls RuntimeGuard.Initialize before the handler is used.
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Habbo GetHabbo(GameClient session)
        {
            return session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(PermissionComponent permissions, string right)
        {
            return permissions.HasRight(right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(ClientPacket packet)
        {
            return packet.PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game GetGame()
        {
            return QuantumEnvironment.GetGame();
        }
    }
}
