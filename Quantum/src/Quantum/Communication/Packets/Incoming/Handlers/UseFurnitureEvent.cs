/*
 * Handles a client request to use a furniture item. It finds the sender's player, their current
 * room and the item whose id is read from the packet, and returns without a reply if any of them
 * is missing. The item's interactor is triggered with a fixed value of 1, but only when the sender
 * passes the room rights check or owns the item. The constructor runs startup initialization
 * before it registers the instance.
 */
namespace Quantum.Communication.Packets.Incoming.Handlers
{
    using System.Runtime.CompilerServices;
    partial class UseFurnitureEvent : Quantum.Communication.IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(Quantum.Game.Clients.GameClient session, Quantum.Communication.Packets.Incoming.ClientPacket packet)
        {
            if (session.GetPlayer() == null)
            {
                return;
            }

            Quantum.Game.Rooms.Room room = (Quantum.Game.Rooms.Room)GetCurrentRoom((object)session.GetPlayer());
            // The id is read before the room check, so the packet is consumed even when the player
            // is in no room.
            int itemId = packet.PopInt();
            if (room == null)
            {
                return;
            }

            Quantum.Game.Items.Item item = ((Quantum.Game.Rooms.RoomItemHandler)GetItemHandler((object)room)).GetItem(itemId);
            if (item == null)
            {
                return;
            }

            // Rights are checked first; the owner comparison runs only when that check fails.
            if (room.CheckRights(session, false, true) || item.UserId == ((Quantum.Game.Users.Player)GetSessionPlayer((object)session)).GetId())
            {
                item.GetInteractor().OnTrigger(session, item, 1, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UseFurnitureEvent()
        {
            Initialize();
            RegisterInstance((object)this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object player)
        {
            return ((Quantum.Game.Users.Player)player).CurrentRoom();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemHandler(object room)
        {
            return ((Quantum.Game.Rooms.Room)room).GetItemHandler();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionPlayer(object session)
        {
            return ((Quantum.Game.Clients.GameClient)session).GetPlayer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Quantum.Core.Startup.EnsureInitialized();
        }
    }
}
