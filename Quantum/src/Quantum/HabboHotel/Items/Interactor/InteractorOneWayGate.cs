/*
 * Runs a one-way gate: a trigger first walks the user to the square in front, then, once the
 * square behind is free, claims the gate for that user, locks their walking, moves them onto the
 * gate and schedules an item update. The item's InteractingUser holds the claiming user's id, with
 * zero meaning free; OnTrigger sets it and OnRemove clears it.
 */
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Rooms;

namespace Quantum.HabboHotel.Items.Interactor
{
    public class InteractorOneWayGate : IFurniInteractor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient session, Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient session, Item item)
        {
            item.ExtraData = "0";

            // A nonzero id means a user was mid-passage, so their movement is cleared and walking
            // unlocked to undo the CanWalk lock set in OnTrigger.
            if (item.InteractingUser != 0)
            {
                RoomUser user = item.GetRoom().GetRoomUserManager().GetRoomUserByHabbo(item.InteractingUser);
                if (user != null)
                {
                    user.ClearMovement();
                    user.UnlockWalking();
                }

                item.InteractingUser = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient session, Item item, int request, bool hasRights)
        {
            if (session == null)
                return;

            RoomUser user = item.GetRoom().GetRoomUserManager().GetRoomUserByHabbo(session.GetHabbo().GetId());
            if (user == null)
                return;

            if (item.GetBaseItem().InteractionType != InteractionType.ONE_WAY_GATE)
                return;

            // A user away from the front square who can still walk is only sent there and linked
            // through InteractingItem; nothing else happens on this call.
            if (user.GetCoordinate() != item.GetSquareInFront() && user.CanWalk)
            {
                user.MoveTo(item.GetSquareInFront());
                user.InteractingItem = item;
                return;
            }

            // Passage needs the square behind to be valid, walkable and open, otherwise the
            // trigger does nothing.
            if (!item.GetRoom().GetGameMap().ValidTile(item.GetSquareBehind().X, item.GetSquareBehind().Y, false) ||
                !item.GetRoom().GetGameMap().CanWalk(item.GetSquareBehind().X, item.GetSquareBehind().Y, false) ||
                !item.GetRoom().GetGameMap().SquareIsOpen(item.GetSquareBehind().X, item.GetSquareBehind().Y, false))
                return;

            // Only one user may pass at a time.
            if (item.InteractingUser != 0)
                return;

            // A user already passing a gate is ignored unless their goal is this gate's front
            // square.
            if (user.InteractingGate && (user.GoalX != item.GetSquareInFront().X || user.GoalY != item.GetSquareInFront().Y))
                return;

            // Walking stays locked and AllowOverride lets the user step onto the gate tile itself.
            item.InteractingUser = user.HabboId;
            user.CanWalk = false;
            user.AllowOverride = true;
            user.MoveTo(item.GetCoordinate());
            item.RequestUpdate(3, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InteractorOneWayGate()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
