using Quantum.Core.Networking;
using Quantum.Habbo.Rooms;
using Quantum.Habbo.Rooms.Furni;
using Quantum.Habbo.Rooms.Furni.Interfaces;

namespace Quantum.Habbo.Commands.Items
{
    /// <summary>
    /// Passes clicks on to the room's ball game and leaves wired triggers, placing and removing
    /// without effect.
    /// </summary>
    internal class Gate : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient Session, Item Item) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient Session, Item Item) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient Session, Item Item, int Request, bool HasRights)
        {
            if (Session == null)
                return;

            if (Item == null)
                return;

            // Item.GetRoom() is used here before the null check on Room further down, so a null
            // room throws at this point rather than returning.
            RoomUser User = Item.GetRoom().GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().Id);
            if (User == null)
                return;

            Room Room = Item.GetRoom();
            if (Room == null)
                return;

            var Soccer = Room.GetSoccer();
            if (Soccer == null)
                return;

            // Session.GetHabbo() is not null-checked in this method, unlike in the other handlers.
            Soccer.OnUserClick(User, Item);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item Item) { }
    }
}
