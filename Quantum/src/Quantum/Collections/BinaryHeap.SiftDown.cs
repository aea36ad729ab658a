using System;
using System.Runtime.CompilerServices;

namespace Quantum.Collections {
    internal sealed partial class BinaryHeap<T> where T : IComparable<T> {
		/// <summary>
		/// Moves the item at the index down while a child is smaller, swapping it with the smaller
		/// child, so the root again holds the smallest item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SiftDown(int index) {
			while (true) {
				int left = index * 2 + 1;
				if (left >= count) {
					return;
				}
				int smallest = left + 1 < count && items[left + 1].CompareTo(items[left]) < 0 ? left + 1 : left;
				if (items[smallest].CompareTo(items[index]) >= 0) {
					return;
				}
				temp = items[index];
				items[index] = items[smallest];
				items[smallest] = temp;
				index = smallest;
			}
		}
	}
}
