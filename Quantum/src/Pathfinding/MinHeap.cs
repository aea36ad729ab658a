using System.Collections.Generic;

namespace Pathfinding
{
    /// <summary>
    /// A binary min-heap: the path search's open list, giving back the lowest entry first by the
    /// comparer it is made with, optionally filled from a first set of entries.
    /// </summary>
    public class MinHeap<T>
    {
        private readonly List<T> items;
        private readonly IComparer<T> comparer;

        public MinHeap(IEnumerable<T> initial, IComparer<T> comparer, int capacity)
        {
            this.comparer = comparer ?? Comparer<T>.Default;
            items = new List<T>(capacity > 0 ? capacity : 0);
            if (initial != null)
            {
                foreach (T item in initial)
                {
                    Add(item);
                }
            }
        }

        public int GetCount()
        {
            return items.Count;
        }

        public void Add(T item)
        {
            items.Add(item);
            int index = items.Count - 1;
            while (index > 0)
            {
                int parent = (index - 1) / 2;
                if (comparer.Compare(items[index], items[parent]) >= 0)
                {
                    break;
                }
                T swap = items[index];
                items[index] = items[parent];
                items[parent] = swap;
                index = parent;
            }
        }

        public T ExtractFirst()
        {
            T first = items[0];
            int last = items.Count - 1;
            items[0] = items[last];
            items.RemoveAt(last);
            int index = 0;
            while (true)
            {
                int left = index * 2 + 1;
                if (left >= items.Count)
                {
                    break;
                }
                int smallest = left + 1 < items.Count && comparer.Compare(items[left + 1], items[left]) < 0 ? left + 1 : left;
                if (comparer.Compare(items[smallest], items[index]) >= 0)
                {
                    break;
                }
                T swap = items[index];
                items[index] = items[smallest];
                items[smallest] = swap;
                index = smallest;
            }
            return first;
        }
    }
}
