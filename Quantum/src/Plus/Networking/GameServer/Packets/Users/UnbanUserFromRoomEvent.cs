/*
 * Handles a client request to lift a ban from the requester's current room. Parse passes the same
 * two gates as the mute handler: a true MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN result, then a
 * non-null room whose NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ check passes for the session. It then
 * reads a user id and a room id from the packet. It unbans the user only if the room's banned list
 * contains that id, and it confirms only to the requester.
 */
using Plus.Networking.GameServer.Outgoing;
using Quantum.Communication;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Plus.Networking.GameServer.Packets.Users
{
    internal partial class UnbanUserFromRoomEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnbanUserFromRoomEvent()
        {
            InitializeRuntime();
            // This is called after InitializeRuntime, so the guard is set up before the handler
            // receives this instance.
            InitializeHandler(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return;
            }

            Room room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null || !room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
            {
                return;
            }

            // The packet is read in a fixed order, user id first and room id second; reversing
            // these reads would swap the two values.
            int userId = packet.PopInt();
            // The room id is only echoed in the reply. The unban acts on the session's current
            // room, whatever this id holds.
            int roomId = packet.PopInt();
            // An id that is not in the banned list ends the request with no reply. So a second
            // unban of the same user sends no confirmation.
            if (!room.GetBannedUsers().Contains(userId))
            {
                return;
            }

            room.Unban(userId);
            // Only the requesting session receives this confirmation, and other users in the room
            // are not notified.
            session.SendPacket(new UnbanUserFromRoomComposer(roomId, userId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabboOf(object session)
        {
            return ((GameClient)session).GetHabbo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoomOf(object habbo)
        {
            return ((Habbo)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopIntOf(object packet)
        {
            // Each call consumes the next integer from the packet, so repeated calls return the
            // values in the order they were written.
            return ((ClientPacket)packet).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnbanFrom(object room, int userId)
        {
            ((Room)room).Unban(userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
