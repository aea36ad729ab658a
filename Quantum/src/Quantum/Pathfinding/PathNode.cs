/*
 * A pathfinding search node that links to its parent to trace a path back, with a cost, a score
 * and open and closed flags. Equality and hashing use only the grid position.
 */
using System;

namespace Quantum.Pathfinding
{
  public sealed class PathNode : IComparable<PathNode>
  {
    public GridPoint Position;
    public PathNode Parent;
    public int Cost;
    public int Score;
    public bool IsOpen;
    public bool IsClosed;

    public override bool Equals(object obj)
    {
      return obj is PathNode && ((PathNode)obj).Position.Equals((object)this.Position);
    }

    public bool HasSamePosition(PathNode node)
    {
      return node.Position.Equals((object)this.Position);
    }

    public override int GetHashCode()
    {
      return this.Position.GetHashCode();
    }

    /// <summary>
    /// Orders by Score alone, so a sort puts the lowest Score first, and nodes at different
    /// positions with equal Score compare as 0.
    /// </summary>
    public int CompareTo(PathNode other)
    {
      return this.Score.CompareTo(other.Score);
    }
  }
}
