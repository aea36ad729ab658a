/*
 * Answers a client's request by forwarding the session to a room. It goes ahead only when the
 * user's favourite group id resolves to a group and the navigator has a friending-room category.
 * It then picks a random room from that category's search, falling back to the room manager's
 * random room. Any lookup that comes back empty ends the handler without a reply.
 */
namespace Quantum.Communication.Packets.Incoming.Groups
{
    using Quantum.Core;
    using Quantum.Communication.Packets;
    using Quantum.Communication.Packets.Incoming;
    using Quantum.Communication.Packets.Outgoing.Rooms.Session;
    using Quantum.HabboHotel.GameClients;
    using Quantum.HabboHotel.Navigator;
    using Quantum.HabboHotel.Rooms;
    using Quantum.Utilities;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class FindRandomFriendingRoomEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FindRandomFriendingRoomEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // The group found here is never used again; the lookup only gates the request, so a
            // user without a valid favourite group gets no reply.
            if (QuantumEnvironment.GetGame().GetGroupManager().GetGroup(session.GetHabbo().GetStats().GetFavouriteGroupId()) == null)
            {
                return;
            }

            NavigatorCategory category = QuantumEnvironment.GetGame().GetNavigator().GetCategory(NavigatorCategoryType.FriendingRoom);
            if (category == null)
            {
                return;
            }

            RoomData room = null;
            // The category's value at index 1 is cast to a string and used as the search query; an
            // empty result leaves room null for the fallback below.
            List<RoomData> rooms = QuantumEnvironment.GetGame().GetRoomManager().SearchRooms((string)category.GetValue(1), true);
            if (rooms.Count > 0)
            {
                // The upper bound passed is the last valid index, so three results give bounds 0
                // and 2.
                room = rooms[RandomNumber.GenerateRandom(0, rooms.Count - 1)];
            }

            if (room == null)
            {
                // Reached only when the search found nothing; if this also returns null, no
                // forward is sent.
                room = QuantumEnvironment.GetGame().GetRoomManager().GetRandomRoom(true);
            }

            if (room == null)
            {
                return;
            }

            session.SendMessage(new RoomForwardComposer(room.Id));
        }
    }
}
