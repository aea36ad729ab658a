/*
 * A mutable integer grid coordinate with value equality, conversion to and from
 * System.Drawing.Point, squared distance, a step cost and component-wise arithmetic. X is a
 * property, while Y is read and written through GetY and SetY. Equality and hashing both use only
 * the two components, so equal points hash alike.
 */
using System.Drawing;

namespace Quantum.Pathfinding
{
  public partial struct GridPoint
  {
    /// <summary>
    /// Not readonly and never assigned here, so it holds the default (0, 0) and can be reassigned.
    /// </summary>
    public static GridPoint Zero;
    private int x;
    private int y;

    public GridPoint(int x, int y)
    {
      this.x = x;
      this.y = y;
    }

    public GridPoint(Point point)
    {
      this.x = point.X;
      this.y = point.Y;
    }

    public Point ToPoint()
    {
      return new Point(this.x, this.y);
    }

    public int X
    {
      get { return this.x; }
      set { this.x = value; }
    }

    public int GetY()
    {
      return this.y;
    }

    public void SetY(int value)
    {
      this.y = value;
    }

    public int DistanceSquared(GridPoint other)
    {
      int dx = this.x - other.x;
      int dy = this.y - other.y;
      // Skipping the square root keeps comparisons exact, e.g. (0,0) to (3,4) gives 9 + 16 = 25.
      return dx * dx + dy * dy;
    }

    public int StepCost(GridPoint other)
    {
      // Returns 1 only when both points are equal and 2 for any other point, whatever the distance
      // or direction.
      return other.x != this.x || other.y != this.y ? 2 : 1;
    }

    public override bool Equals(object obj)
    {
      if (!(obj is GridPoint))
        return false;
      GridPoint other = (GridPoint)obj;
      return other.x == this.x && other.y == this.y;
    }

    public override int GetHashCode()
    {
      // The space separator keeps (1,23) and (12,3) from hashing the same string.
      return string.Concat((object)this.x, (object)" ", (object)this.y).GetHashCode();
    }

    public override string ToString()
    {
      return string.Concat((object)this.x, (object)", ", (object)this.y);
    }

    public static GridPoint operator *(GridPoint point, int factor)
    {
      return new GridPoint(point.x * factor, point.y * factor);
    }

    public static GridPoint operator +(GridPoint left, GridPoint right)
    {
      return new GridPoint(left.x + right.x, left.y + right.y);
    }

    public static GridPoint operator -(GridPoint left, GridPoint right)
    {
      return new GridPoint(left.x - right.x, left.y - right.y);
    }
  }
}
