using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Moderation;
using Quantum.Core;
using Quantum.HabboHotel;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Users;
using Quantum.HabboHotel.Users.Permissions;
using Quantum.Messages;

namespace Quantum.Communication.Packets.Incoming.Moderation
{
    internal partial class GetModeratorRoomInfoEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            int roomId;
            RoomData data;
            // Unlike the sibling handlers, this one checks neither the session nor its user for
            // null before reading permissions.
            if (!HasRight(GetPermissions(GetHabbo(session)), "mod_tool"))
            {
                return;
            }
            roomId = packet.PopInt();
            // Room data is looked up by id whether or not the room is loaded; an unknown id gives
            // null and the request ends silently.
            data = GenerateRoomData(GetRoomManager(QuantumEnvironment.GetGame()), roomId);
            if (data == null)
            {
                return;
            }
            Room room;
            // The lookup result is not checked. A room that isn't loaded leaves room null, and the
            // owner is then reported as absent.
            GetRoomManager(QuantumEnvironment.GetGame()).TryGetRoom(roomId, out room);
            // The owner counts as present only if a user in the loaded room matches the stored
            // owner name. For example, an owner elsewhere in the hotel while the room stays loaded
            // is reported absent.
            session.SendPacket(new ModeratorRoomInfoComposer(data, room != null && GetRoomUserByHabbo(room.GetRoomUserManager(), data.OwnerName) != null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetModeratorRoomInfoEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            InitializeHandler(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Habbo GetHabbo(GameClient session)
        {
            return session.GetHabbo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PermissionComponent GetPermissions(Habbo habbo)
        {
            return habbo.GetPermissions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(PermissionComponent permissions, string right)
        {
            return permissions.HasRight(right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoomManager GetRoomManager(Game game)
        {
            return game.GetRoomManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoomData GenerateRoomData(RoomManager manager, int roomId)
        {
            return manager.GenerateRoomData(roomId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoomUser GetRoomUserByHabbo(RoomUserManager manager, string username)
        {
            return manager.GetRoomUserByHabbo(username);
        }
    }
}
