using System.Drawing;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Engine;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.PathFinding;
using Quantum.Utilities;

namespace Quantum.Core
{
    /// <summary>
    /// Vending machine: walks the visitor to a tile in front, turns them to face it and hands out a
    /// drink while the item shows state "1".
    /// </summary>
    public class InteractorVendor : IFurniInteractor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient session, Item item)
        {
            item.ExtraData = "0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient session, Item item)
        {
            // Removal resets the state and frees a visitor held by an in-progress vend.
            item.ExtraData = "0";

            if (item.InteractingUser <= 0)
            {
                return;
            }

            Room room = item.GetRoom();
            RoomUser user = room != null ? room.GetRoomUserManager().GetRoomUserByHabbo(item.InteractingUser) : null;
            if (user != null)
            {
                user.CanWalk = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient session, Item item, int request, bool hasRights)
        {
            // State "1" means a vend is running; further clicks are ignored until it resets.
            if (item.ExtraData == "1")
            {
                return;
            }

            // A machine with no vending ids has nothing to hand out; a nonzero InteractingUser
            // means someone else is already being served.
            if (item.GetBaseItem().VendingIds.Count <= 0 || item.InteractingUser != 0)
            {
                return;
            }

            if (session == null)
            {
                return;
            }

            Room room = item.GetRoom();
            RoomUser user = room != null ? room.GetRoomUserManager().GetRoomUserByHabbo(session.GetHabbo().GetId()) : null;
            if (user == null)
            {
                return;
            }

            // Any occupied tile can be served from, so each tile's front square is tested against
            // where the visitor stands.
            foreach (Point tile in item.GetAffectedTiles())
            {
                Point square = PathHelper.SquareInFront(tile.X, tile.Y, item.Rotation);
                if (!square.Equals(user.GetCoordinate()))
                {
                    continue;
                }

                user.ClearMovement();
                // Turns the visitor toward the tile they stand in front of before the vend packet
                // is sent.
                user.SetRot(Rotation.Calculate(user.X, user.Y, tile.X, tile.Y), false, true);

                item.InteractingUser = session.GetHabbo().GetId();
                item.GetRoom().SendPacket(new UserVendingComposer(user.VirtualId, 999999999), false);

                // The scheduled update runs after 3 ticks, presumably to end the vend; ExtraData
                // is set after scheduling but before the state is sent.
                item.RequestUpdate(3, true);
                item.ExtraData = "1";
                item.UpdateState(false, true);
                return;
            }

            // Not in front yet: walk there and remember the item so arrival can re-run the vend.
            user.MoveTo(item.SquareInFront());
            user.InteractingItem = item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InteractorVendor()
        {
            RuntimeGuard.Check();
        }
    }
}
