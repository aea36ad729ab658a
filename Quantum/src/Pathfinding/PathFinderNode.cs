using System;
using Quantum.Pathfinding;

namespace Pathfinding
{
    /// <summary>
    /// A tile in the path search: its position, the cost the search has put on it (none yet:
    /// int.MaxValue, so the first cost found is lower), the direction it was entered from, the
    /// node it was reached from, and whether it is queued or done. Nodes are equal by position
    /// and order by cost.
    /// </summary>
    public sealed class PathFinderNode : IComparable<PathFinderNode>
    {
        public GridPoint Position;
        public PathFinderNode Next;
        public int Cost = int.MaxValue;
        public int Rotation;
        public bool InOpen;
        public bool InClosed;

        public PathFinderNode(GridPoint position)
        {
            Position = position;
        }

        public override bool Equals(object obj)
        {
            return obj is PathFinderNode node && node.Position.Equals(Position);
        }

        public override int GetHashCode()
        {
            return Position.GetHashCode();
        }

        public int CompareTo(PathFinderNode other)
        {
            return Cost.CompareTo(other.Cost);
        }
    }
}
