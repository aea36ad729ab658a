using Quantum.Core.Networking;
using Quantum.Habbo.Rooms;
using Quantum.Habbo.Rooms.Furni;
using Quantum.Habbo.Rooms.Furni.Interfaces;

namespace Quantum.Habbo.Commands.Items
{
    /// <summary>
    /// Each use moves the item's numeric state one step up, wrapping back to 0 after 999; only
    /// users with room rights standing on a touching tile can use it by hand.
    /// </summary>
    internal class Dice : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient Session, Item Item)
        {
            // A newly placed item always starts from state "0".
            Item.ExtraData = "0";
            Item.UpdateState();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient Session, Item Item) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient Session, Item Item, int Request, bool HasRights)
        {
            if (Session == null || Session.GetHabbo() == null)
                return;

            Room Room = Session.GetHabbo().CurrentRoom;
            if (Room == null)
                return;

            RoomUser User = Room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().Id);
            if (User == null)
                return;

            // Users without rights get no response at all, not even a message.
            if (!Room.CheckRights(Session, true, false))
                return;

            if (Gamemap.TilesTouching(Item.GetX(), Item.GetY(), User.X, User.Y))
                Trigger(Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item Item)
        {
            Trigger(Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Trigger(Item Item)
        {
            int Num;
            // When ExtraData is not a number, TryParse leaves Num at 0 and it is not incremented,
            // so the state resets to "0".
            if (int.TryParse(Item.ExtraData, out Num))
                Num++;

            // Example: "999" becomes 1000, which wraps to 0.
            if (Num > 999)
                Num = 0;

            Item.ExtraData = Num.ToString();
            Item.UpdateState();
        }
    }
}
