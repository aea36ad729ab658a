/*
 * Plain holder for an item's id, count and enabled flag.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Game.Items {
    public class ItemData {
        public readonly int ItemId;
        public int Amount = 0;
        public bool Enabled = false;
    }
}
