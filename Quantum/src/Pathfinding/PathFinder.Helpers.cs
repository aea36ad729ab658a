using System;
using System.Runtime.CompilerServices;
using Quantum.Pathfinding;

namespace Pathfinding
{
    /// <summary>
    /// The path search's helpers its other piece calls: the node table's read and write, and the
    /// two measures between tiles it uses on the tile point.
    /// </summary>
    public static partial class PathFinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNode(PathFinderNode[,] nodeMap, int x, int y, PathFinderNode node)
        {
            nodeMap[x, y] = node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNode(PathFinderNode[,] nodeMap, int x, int y)
        {
            return nodeMap[x, y];
        }

        /// <summary>
        /// Turns of 45 degrees between two move directions, the shorter way round: 0 for the same
        /// direction, 4 for the opposite one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StepsTo(this GridPoint direction, GridPoint other)
        {
            int turns = Math.Abs(Rotation.Calculate(0, 0, direction.X, direction.GetY()) - Rotation.Calculate(0, 0, other.X, other.GetY()));
            return Math.Min(turns, 8 - turns);
        }

        /// <summary>
        /// The remaining distance to a tile, counted as the search counts its steps: one for each
        /// axis that changes, so a diagonal step counts two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DistanceTo(this GridPoint from, GridPoint to)
        {
            return Math.Abs(from.X - to.X) + Math.Abs(from.GetY() - to.GetY());
        }
    }
}
