using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Users.Components;
using Quantum.Utilities;

namespace Quantum.Communication.Packets.Incoming.Rooms.Actions
{
    /// <summary>
    /// Frees the first teleport this player holds and then resets their interaction tracker.
    /// </summary>
    internal class CancelInteractionEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session == null || session.GetHabbo() == null)
                return;
            // Reads past the leading int, which is never used.
            packet.PopInt();
            Room room = session.GetHabbo().GetCurrentRoom();
            if (room == null)
                return;
            // Stops when the player is no longer in the room, so no teleport is touched.
            if (room.GetRoomUserManager().GetRoomUserByHabbo(session.GetHabbo().GetId()) == null)
                return;
            foreach (Item item in room.GetRoomItemHandler().GetFurniObjects(InteractionType.TELEPORT))
            {
                // Stops at the first match, so at most one teleport is freed per packet.
                if (item.InteractingUser == session.GetHabbo().GetId())
                {
                    item.InteractingUser = 0;
                    break;
                }
                // A match here also resets ExtraData and pushes a state update, which a match on
                // InteractingUser does not.
                if (item.InteractingUser2 != session.GetHabbo().GetId())
                    continue;
                item.InteractingUser2 = 0;
                item.ExtraData = ExtraDataHelper.Apply(item.ExtraData, ExtraDataHelper.ChangeType.Reset);
                item.UpdateState(false, true);
                break;
            }
            InteractionTracker tracker = session.GetHabbo().GetInteractionTracker();
            if (tracker == null)
                return;
            tracker.Reset();
        }
    }
}
