/*
 * Maps the direction from one point to another to one of eight rotation values, 0 to 7, and can
 * flip a rotation to its opposite. Every overload funnels into the four-integer Calculate.
 */
using System.Drawing;

namespace Quantum.Pathfinding
{
  public static class Rotation
  {
    public static int Calculate(Point from, Point to)
    {
      return Calculate(from.X, from.Y, to.X, to.Y);
    }

    public static int Calculate(GridPoint from, GridPoint to)
    {
      return Calculate(from.X, from.GetY(), to.X, to.GetY());
    }

    /// <summary>
    /// Diagonals are tested before straight moves. For example, (5,5) to (2,8) has fromX &gt; toX
    /// and fromY &lt; toY, giving 5. Equal points fall through to 0, the same value as a move
    /// toward smaller Y.
    /// </summary>
    public static int Calculate(int fromX, int fromY, int toX, int toY)
    {
      if (fromX > toX && fromY > toY)
        return 7;
      if (fromX < toX && fromY < toY)
        return 3;
      if (fromX > toX && fromY < toY)
        return 5;
      if (fromX < toX && fromY > toY)
        return 1;
      if (fromX > toX)
        return 6;
      if (fromX < toX)
        return 2;
      if (fromY < toY)
        return 4;
      return 0;
    }

    public static int Calculate(
      int fromX,
      int fromY,
      int toX,
      int toY,
      bool opposite)
    {
      int rotation = Rotation.Calculate(fromX, fromY, toX, toY);
      if (!opposite)
        return rotation;
      return Rotation.Opposite(rotation);
    }

    public static int Opposite(int rotation)
    {
      // Adds 4 to 0 through 3 and subtracts 4 from 4 through 7, so 1 becomes 5 and 6 becomes 2.
      // Values outside 0 to 7 are not wrapped.
      if (rotation <= 3)
        rotation += 4;
      else
        rotation -= 4;
      return rotation;
    }
  }
}
