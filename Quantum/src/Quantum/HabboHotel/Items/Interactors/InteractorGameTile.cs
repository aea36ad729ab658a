/*
 * Passes a player's click on game furniture to the room's game manager. Only the trigger does any
 * work. It drops the click unless the user is in a room, on a team, in a game and standing next to
 * the item. A plain game tile is swapped for the game block on the same square before the
 * hand-off.
 */
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.Games;

namespace Quantum.HabboHotel.Items.Interactors
{
    class InteractorGameTile : IFurniInteractor
    {
        public void OnPlace(GameClient Session, Item Item)
        {

        }

        public void OnRemove(GameClient Session, Item Item)
        {

        }

        public void OnTrigger(GameClient Session, Item Item, int Request, bool HasRights)
        {
            if (Session == null || !Session.GetHabbo().IsInRoom())
            {
                return;
            }

            // A positive InteractingUser marks the item as already engaged, so the click is
            // ignored.
            if (Item == null || Item.InteractingUser > 0)
            {
                return;
            }

            Room room = Item.GetRoom();
            RoomUser user = room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().GetId());
            if (user == null || user.Game == null)
            {
                return;
            }

            if (user.Team == Team.None || !Gamemap.TilesTouching(user.X, user.Y, Item.GetX(), Item.GetY()))
            {
                return;
            }

            // If no GameBlock sits on the tile's square, Item becomes null and the next check
            // returns.
            if (Item.GetBaseItem().InteractionType == InteractionType.GameTile)
            {
                Item = room.GetRoomItemHandler().GetItemOnSquare(Item.GetX(), Item.GetY(), 0, InteractionType.GameBlock);
            }

            if (Item == null)
            {
                return;
            }

            // The user's own game is passed, so the interaction is resolved within that game.
            room.GetGameManager().HandleInteraction(user.Game, user, Item);
        }

        public void OnWiredTrigger(Item Item)
        {

        }
    }
}
