/*
 * Binary min-heap over a List, ordered by the given comparer and stored 1-based. Slot 0 holds a
 * default placeholder, so the node at i has children 2i and 2i+1 and parent i/2. Push appends and
 * sifts up, Pop moves the last item to the root and sifts down, and the constructor heapifies its
 * starting items in place.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace Quantum.Utilities.Collections
{
	public class PriorityQueue<T> : IEnumerable<T>, IEnumerable
	{
		private List<T> _heap;

		private IComparer<T> _comparer;

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _heap.Count - 1;
			}
		}

		public T Min
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _heap[1];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PriorityQueue(IEnumerable<T> enumerable, IComparer<T> comparer, int capacity)
		{
			_heap = new List<T>();
			_comparer = comparer;
			_heap.Add(default(T));
			if (enumerable != null)
			{
				_heap.AddRange(enumerable);
			}
			// Sifts down every node that might have a child, working from the last parent up to
			// the root; for example, five items make _heap.Count 6, so i runs 3, 2, 1.
			for (int i = _heap.Count / 2; i >= 1; i--)
			{
				BubbleDown(i);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BubbleUp(int max)
		{
			// Swaps with the parent only while the parent compares strictly greater, so equal
			// items are not moved.
			for (; max > 1 && Compare(max / 2, max) > 0; max /= 2)
			{
				Exchange(max, max / 2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BubbleDown(int index)
		{
			int num;
			while (true)
			{
				int num2 = index * 2;
				int num3 = index * 2 + 1;
				int child = index;
				if (num2 < _heap.Count && Compare(num2, index) < 0)
				{
					child = num2;
				}
				if (num3 < _heap.Count && Compare(num3, child) < 0)
				{
					child = num3;
				}
				num = child;
				if (num == index)
				{
					break;
				}
				Exchange(index, num);
				index = num;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public T Pop()
		{
			int count = Count;
			if (count == 0)
			{
				throw new System.InvalidOperationException("Heap is empty.");
			}
			T result = Min;
			// Moving the last item to the root keeps the tree complete; with one item this copies
			// it onto itself, the removal empties the heap and no sift runs.
			_heap[1] = _heap[count];
			_heap.RemoveAt(count);
			if (_heap.Count > 1)
			{
				BubbleDown(1);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
		private int Compare(int index1, int index2)
		{
			return _comparer.Compare(_heap[index1], _heap[index2]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Exchange(int index, int max)
		{
			T value = _heap[index];
			_heap[index] = _heap[max];
			_heap[max] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Push(T pqitem)
		{
			_heap.Add(pqitem);
			BubbleUp(Count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator<T> GetEnumerator()
		{
			// Skips the placeholder; items come out in storage order, not sorted order.
			return _heap.Skip(1).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
