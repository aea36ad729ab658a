using Rooms;
using Items;
using GameClients;
using System.Drawing;
namespace Interactors
{
    /// <summary>
    /// Class InteractorGate.
    /// Implements the <see cref="Interactors.IFurniInteractor" />
    /// </summary>
    /// <seealso cref="Interactors.IFurniInteractor" />
    public partial class InteractorGate : IFurniInteractor
    {
        #region Instance methods
        /// <summary>
        /// Called when the item is placed.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="item">The item.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient session, Item item)
        {
        }
        /// <summary>
        /// Called when the item is removed.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="item">The item.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient session, Item item)
        {
        }
        /// <summary>
        /// Called when a user triggers the item.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="item">The item.</param>
        /// <param name="request">The request.</param>
        /// <param name="hasRights">if set to <c>true</c> [has rights].</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient session, Item item, int request, bool hasRights)
        {
            // Modes counts the display states, so the highest valid mode index is Modes - 1. With
            // Modes = 3, the states run 0, 1, 2 and then wrap back to 0.
            int modes = item.GetBaseItem().Modes - 1;
            if (session == null)
            {
                return;
            }
            // Only users with room rights or the owner of the item may cycle it. Anyone else is
            // ignored without a reply.
            if (!hasRights && item.UserId != session.GetHabbo().GetId())
            {
                return;
            }
            // An item with one or zero modes has nothing to cycle to. Leaving it unchanged avoids
            // writing "1" to an item that only has state 0.
            if (modes <= 0)
            {
                return;
            }

            int newMode = 0;
            int currentMode;
            // Any text that does not parse leaves currentMode at 0, so the next state becomes 1.
            int.TryParse(item.ExtraData, out currentMode);
            // A zero or negative value moves to 1. A value at or above the top index wraps to 0.
            // For example, with modes = 2, the states go 0 → 1 → 2 → 0.
            if (currentMode <= 0)
            {
                newMode = 1;
            }
            else if (currentMode >= modes)
            {
                newMode = 0;
            }
            else
            {
                newMode = currentMode + 1;
            }

            // When the item needs free tiles, it refuses to change while anything is stacked on
            // it. Every affected tile must have this item as its top item.
            if (item.GetBaseItem().RequiresFreeTiles())
            {
                Room room = item.GetRoom();
                foreach (Point tile in item.GetAffectedTiles())
                {
                    if (room.GetGameMap().GetTopItem(tile.X, tile.Y, null) != item)
                    {
                        return;
                    }
                }
                // The room's item handler is flagged for a refresh before the state is written, so
                // that walkability is recomputed after the change.
                room.GetRoomItemHandler().NeedsUpdate = true;
            }

            item.ExtraData = newMode.ToString();
            item.UpdateState();
        }
        /// <summary>
        /// Called when a wired effect triggers the item.
        /// </summary>
        /// <param name="item">The item.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item item)
        {
            int modes = item.GetBaseItem().Modes - 1;
            // Only the exact value 0 returns here. If Modes is 0, then modes is -1, and the cycle
            // still runs and always settles on 1.
            if (modes == 0)
            {
                return;
            }

            int newMode = 0;
            // An empty value is first treated as mode 0, so that the item can start cycling.
            if (string.IsNullOrEmpty(item.ExtraData))
            {
                item.ExtraData = "0";
            }

            int currentMode;
            // Unlike a user trigger, non-numeric data stops a wired trigger instead of resetting
            // it.
            if (!int.TryParse(item.ExtraData, out currentMode))
            {
                return;
            }

            if (currentMode <= 0)
            {
                newMode = 1;
            }
            else if (currentMode >= modes)
            {
                newMode = 0;
            }
            else
            {
                newMode = currentMode + 1;
            }

            item.ExtraData = newMode.ToString();
            item.UpdateState();
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="InteractorGate"/> class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InteractorGate()
        {
            Protection.Runtime.Initialize();
            InitializeInstance(this);
        }
    }
}
