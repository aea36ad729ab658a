/*
 * Sends the filter-list composer for the client's current room, but only to a user who is in a
 * room and passes CheckRights there, then adds 1 to the ACH_SelfModRoomFilterSeen achievement. Any
 * failed check ends the call with no reply and no progress.
 */
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Rooms.Settings;
using Quantum.Core;
using Quantum.Game.GameClients;
using Quantum.Game.Rooms;

namespace Quantum.Game.Modding.Options
{
    internal class GetRoomFilterListEvent : IPacketEvent
    {
        public GetRoomFilterListEvent()
        {
            RuntimeInitializer.Initialize();
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            if (!src.GetHabbo().IsInRoom())
                return;

            Room room = src.GetHabbo().GetCurrentRoom();
            if (room == null)
            {
                return;
            }

            if (!room.CheckRights(src))
            {
                return;
            }

            src.SendPacket(new GetRoomFilterListComposer(room));

            // This runs only after the reply has been sent, so progress is counted only for
            // requests that got a list.
            Plus.GetGame().GetAchievementManager().ProgressAchievement(src, "ACH_SelfModRoomFilterSeen", 1, false);
        }
    }
}
