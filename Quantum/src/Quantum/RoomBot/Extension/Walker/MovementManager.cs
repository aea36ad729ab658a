/*
 * Decides whether a room user may move one tile from From to To, returning false at the first rule
 * that forbids it. Checks run in a fixed order: walkability and override shortcuts, game-map tile
 * codes, end-tile and door rules, a stricter branch when RequiresStrictStep holds, a rise limit,
 * then collisions with other users. The maps are only read, never changed.
 */
using System.Collections.Generic;
using System.Linq;
using Plus.HabboHotel.Rooms;
using Plus.HabboRoller.Pathfinding;

namespace Quantum.RoomBot.Extension.Walker
{
    public partial class MovementManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsValidStep(Vector2D From, Vector2D To, bool EndOfPath, RoomUser User, bool IgnoreHeight = false)
        {
            // CanWalk runs before the override check, so even an overriding user cannot enter an
            // unwalkable tile.
            if (!CanWalk(To.X, To.Y, false))
                return false;

            if (User.AllowOverride)
                return true;

            if (User.HasTargetTile && To.X == User.TargetX && To.Y == User.TargetY)
                return true;

            // Codes 3 and 2 block only intermediate tiles, while code 0 blocks any step, including
            // the last.
            if (!EndOfPath && GetGameMap()[To.X, To.Y] == 3)
                return false;

            if (GetGameMap()[To.X, To.Y] == 0)
                return false;

            if (!EndOfPath && GetGameMap()[To.X, To.Y] == 2)
                return false;

            if (EndOfPath && !AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.HasFreeEndTiles())
            {
                // With no free end tiles and WalkthroughMode 1, a non-bot user may not finish on
                // an occupied square.
                if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.WalkthroughMode == 1 && !User.IsBot() && SquareHasUsers(To.X, To.Y))
                    return false;
            }

            if (!EndOfPath && !AllowsDoorStep(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE) && GetModel().DoorX == To.X && GetModel().DoorY == To.Y)
                return false;

            if (RequiresStrictStep(User))
            {
                if (GetGameMap()[To.X, To.Y] == 3)
                    return false;

                if (GetStepMap()[To.X, To.Y] != 0)
                    return false;

                bool ToBlocked = DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD[To.X, To.Y] == 1;
                bool FromBlocked = DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD[From.X, From.Y] == 1;

                if (ToBlocked || FromBlocked)
                {
                    if (EndOfPath && ToBlocked)
                        return false;

                    if (ToBlocked && FromBlocked)
                        return false;

                    // When exactly one end is marked 1 (and it is not a blocked final tile), only
                    // moves with an even Rotation.Calculate value pass.
                    if (Rotation.Calculate(From.X, From.Y, To.X, To.Y) % 2 != 0)
                        return false;
                }
            }
            else if (!EndOfPath && DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD[To.X, To.Y] == 1)
            {
                return false;
            }

            // Only the rise is tested: going from height 0 to 2.0 gives 2.0 > 1.5 and fails, while
            // any descent passes.
            if (!IgnoreHeight && GetTileHeight(To.X, To.Y) - GetTileHeight(From.X, From.Y) > 1.5)
                return false;

            // Any nonzero WalkthroughMode skips the collision loop entirely.
            if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.WalkthroughMode != 0)
                return true;

            IEnumerable<RoomUser> Users = (IEnumerable<RoomUser>)AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().GetUserList();
            foreach (RoomUser Other in Users.Where(u => ShouldCheckUser(User, u)))
            {
                // Bots owned by this user never block it.
                if (Other.IsBot() && Other.OwnerId == User.UserId)
                    continue;

                if (Other.IsWalking)
                {
                    // A walking user blocks only when this step starts at the mover's current
                    // position and lands on that user's goal; a standing user blocks its own
                    // square.
                    if (From.X == User.X && From.Y == User.Y && Other.GoalX == To.X && Other.GoalY == To.Y)
                        return false;
                }
                else if (To.X == Other.X && To.Y == Other.Y)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
