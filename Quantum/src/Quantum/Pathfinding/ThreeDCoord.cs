/*
 * A mutable three-dimensional integer coordinate with value equality over X, Y and Z, plus a check
 * against a 2D Point that ignores Z.
 */
using System;
using System.Drawing;

namespace Quantum.Pathfinding
{
  public class ThreeDCoord : IEquatable<ThreeDCoord>
  {
    public int X;
    public int Y;
    public int Z;

    public ThreeDCoord(int x, int y, int z)
    {
      this.X = x;
      this.Y = y;
      this.Z = z;
    }

    public bool Equals(ThreeDCoord other)
    {
      return this.X == other.X && this.Y == other.Y && this.Z == other.Z;
    }

    public bool IsAt(Point point)
    {
      return this.X == point.X && this.Y == point.Y;
    }

    /// <summary>
    /// Reads the fields of both operands directly, so neither may be null.
    /// </summary>
    public static bool operator ==(ThreeDCoord left, ThreeDCoord right)
    {
      return left.X == right.X && left.Y == right.Y && left.Z == right.Z;
    }

    public static bool operator !=(ThreeDCoord left, ThreeDCoord right)
    {
      return !(left == right);
    }

    public override int GetHashCode()
    {
      // XOR mixes the components, so (1,2,3) gives 0, the same hash as (0,0,0), while equal
      // coordinates always hash alike.
      return this.X ^ this.Y ^ this.Z;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      ThreeDCoord other = obj as ThreeDCoord;
      // The object cast makes this a reference null check rather than a call to the overloaded ==.
      return (object)other != null && this.Equals(other);
    }
  }
}
