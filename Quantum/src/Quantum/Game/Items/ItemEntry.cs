/*
 * Pairs an entry id with item data and looks up the matching item definition through the current
 * game's item manager. Both lookups go through two static helpers that cast untyped objects to
 * GameManager and ItemManager, so an object of the wrong type throws InvalidCastException.
 */
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Core.GameCore;
using Quantum.Items.Base;
using Quantum.Network;
using Quantum.Runtime;

namespace Quantum.Game.Items {
    public class ItemEntry {
        /// <summary>
        /// This entry's own id is kept apart from Data.ItemId, which is the key used for every item
        /// lookup.
        /// </summary>
        public readonly int Id;
        public readonly ItemData Data;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemEntry(int id, ItemData data) {
            RuntimeGuard.Initialize();
            Id = id;
            Data = data;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh(GameClient session) {
            FindItem(ResolveItemManager(QuantumEnvironment.GetGame()), Data.ItemId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemDefinition GetBaseItem() {
            return ((ItemManager)ResolveItemManager(QuantumEnvironment.GetGame())).GetItem(Data.ItemId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveItemManager(object game) {
            return ((GameManager)game).GetItemManager();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindItem(object manager, int itemId) {
            return ((ItemManager)manager).GetItem(itemId);
        }
    }
}
