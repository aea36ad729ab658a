using Quantum.Habbon.Clients;
using Quantum.Habbon.Messages;
using Quantum.Habbon.Messages.Outgoing.Rooms;
using Quantum.Habbon.Rooms;
using Quantum.Habbon.Rooms.Chat;

namespace Quantum.Habbon.Instancing
{
    public partial class ShoutEvent : IPacketEvent
    {
        public ShoutEvent()
        {
            Initialize(this);
        }

        /// <summary>
        /// Hands the packet to the shared chat handler
        /// </summary>
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            // The true flag is passed unchanged to the shared chat handler; what it selects is
            // decided there, so keep it in step with the other chat events.
            ChatHandler.Handle(Session, Packet, true);
        }
    }

    public class StartTypingEvent : IPacketEvent
    {
        /// <summary>
        /// Marks the user, or the bot the user controls, as typing and tells the room
        /// </summary>
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            if (Session.GetHabbo() == null)
                return;

            Room Room = Session.GetHabbo().GetCurrentRoom();
            if (Room == null)
                return;

            RoomUser User = Room.GetRoomUserManager().GetRoomUserByUsername(Session.GetHabbo().GetUsername());
            if (User == null)
                return;

            // A controlled bot id of -1 or lower means no bot is controlled, so the player's own
            // avatar is marked as typing instead.
            if (Session.GetHabbo().GetControlledBotId() <= -1)
            {
                User.IsTyping = true;
                Room.SendPacket(new UserTypingComposer(User.VirtualId, true), false);
                return;
            }

            RoomUser Bot = Room.GetRoomUserManager().GetRoomUserByVirtualId(Session.GetHabbo().GetControlledBotId());
            // The id must belong to a bot in this room; a missing user or a non-bot avatar ends
            // the event without telling the room.
            if (Bot == null || !Bot.IsBot)
                return;

            Bot.IsTyping = true;
            Room.SendPacket(new UserTypingComposer(Bot.VirtualId, true), false);
        }
    }
}
