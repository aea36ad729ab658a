using System;
using System.Runtime.CompilerServices;

namespace Quantum.Collections {
    internal sealed partial class BinaryHeap<T> where T : IComparable<T> {
		private int count;
		private int capacity;
		private T lastRemoved;
		private T temp;
		private T[] items;
		private T[] newItems;

		public int Count => count;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Grow() {
			// Doubling gives amortized growth, so a capacity of 8 becomes 16.
			capacity <<= 1;
			newItems = new T[capacity];
			// Copies every slot of the old array, so the new array must be at least as long as the
			// old one.
			CopyItems(items, newItems);
			items = newItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CopyItems(T[] source, T[] target) {
			for (int i = 0; i < source.Length; i++) {
				target[i] = source[i];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public T Pop() {
			if (count == 0) {
				throw new InvalidOperationException("Heap is empty");
			}
			lastRemoved = items[0];
			// Moves the last live item into the root slot; with one item, the root is copied onto
			// itself before count drops to zero.
			items[0] = items[count - 1];
			count--;
			// Starts at the root, where the moved item may break heap order.
			SiftDown(0);
			return lastRemoved;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() => true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() => false;
	}
}
