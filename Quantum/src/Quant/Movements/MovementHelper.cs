/*
 * Computes one-cell grid steps and rotation changes for movement rules. The public HandleMovement
 * and HandleMovementDir methods copy the input point. They resolve random or paired choices
 * through RandomNumber.GenerateRandom, then pass the copy by reference to private helpers that add
 * or subtract one on X or Y. HandleRotation walks an even rotation value through 0, 2, 4 and 6
 * with wraparound. All members are static except the constructor, so callers need no instance.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Quant.Utilities;

namespace Quant.Movements
{
    public class MovementHelper
    {
        /// <summary>
        /// Moves the point one cell for the four plain directions. Up decrements Y, so Y grows
        /// downward as on screen. Any other state, including Random, LeftRight and UpDown, leaves
        /// the point unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void HandleMovement(ref Point point, MovementState state)
        {
            switch (state)
            {
                case MovementState.Up:
                    point.Y--;
                    break;
                case MovementState.Right:
                    point.X++;
                    break;
                case MovementState.Down:
                    point.Y++;
                    break;
                case MovementState.Left:
                    point.X--;
                    break;
            }
        }

        /// <summary>
        /// Applies the eight-way step: each diagonal changes both X and Y by one, so UpRight from
        /// (5,5) gives (6,4). Values outside the eight named cases leave the point as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void HandleMovementDir(ref Point point, MovementDirection direction)
        {
            switch (direction)
            {
                case MovementDirection.Up:
                    point.Y--;
                    break;
                case MovementDirection.UpRight:
                    point.X++;
                    point.Y--;
                    break;
                case MovementDirection.Right:
                    point.X++;
                    break;
                case MovementDirection.DownRight:
                    point.X++;
                    point.Y++;
                    break;
                case MovementDirection.Down:
                    point.Y++;
                    break;
                case MovementDirection.DownLeft:
                    point.X--;
                    point.Y++;
                    break;
                case MovementDirection.Left:
                    point.X--;
                    break;
                case MovementDirection.UpLeft:
                    point.X--;
                    point.Y--;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point HandleMovement(Point point, MovementState state, int rotation)
        {
            // System.Drawing.Point is a struct, so the caller's point is never modified; only this
            // copy is stepped and returned.
            Point newPoint = new Point(point.X, point.Y);
            switch (state)
            {
                case MovementState.Random:
                    // Only results 1 to 4 map to a step, so any other value returned here yields
                    // the unmoved point.
                    switch (RandomNumber.GenerateRandom(1, 5))
                    {
                        case 1:
                            MovementHelper.HandleMovement(ref newPoint, MovementState.Up);
                            break;
                        case 2:
                            MovementHelper.HandleMovement(ref newPoint, MovementState.Down);
                            break;
                        case 3:
                            MovementHelper.HandleMovement(ref newPoint, MovementState.Left);
                            break;
                        case 4:
                            MovementHelper.HandleMovement(ref newPoint, MovementState.Right);
                            break;
                    }
                    break;
                case MovementState.LeftRight:
                    // A result of 1 picks Left and every other result picks Right, so the odds
                    // depend on the range GenerateRandom actually produces.
                    if (RandomNumber.GenerateRandom(0, 2) == 1)
                    {
                        MovementHelper.HandleMovement(ref newPoint, MovementState.Left);
                    }
                    else
                    {
                        MovementHelper.HandleMovement(ref newPoint, MovementState.Right);
                    }
                    break;
                case MovementState.UpDown:
                    if (RandomNumber.GenerateRandom(0, 2) == 1)
                    {
                        MovementHelper.HandleMovement(ref newPoint, MovementState.Up);
                    }
                    else
                    {
                        MovementHelper.HandleMovement(ref newPoint, MovementState.Down);
                    }
                    break;
                case MovementState.Up:
                case MovementState.Right:
                case MovementState.Down:
                case MovementState.Left:
                    // These states need no random choice and go straight to the private helper,
                    // which knows exactly these four.
                    MovementHelper.HandleMovement(ref newPoint, state);
                    break;
            }
            return newPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point HandleMovementDir(Point point, MovementDirection direction, int rotation)
        {
            Point newPoint = new Point(point.X, point.Y);
            // This range test relies on the enum's declared order: every value from Up through
            // UpLeft counts as one of the eight fixed directions.
            if (direction >= MovementDirection.Up && direction <= MovementDirection.UpLeft)
            {
                MovementHelper.HandleMovementDir(ref newPoint, direction);
            }
            else if (direction == MovementDirection.Random)
            {
                // Random here picks only among the four straight directions, never a diagonal;
                // results outside 1 to 4 return the unmoved point.
                switch (RandomNumber.GenerateRandom(1, 5))
                {
                    case 1:
                        MovementHelper.HandleMovementDir(ref newPoint, MovementDirection.Up);
                        break;
                    case 2:
                        MovementHelper.HandleMovementDir(ref newPoint, MovementDirection.Down);
                        break;
                    case 3:
                        MovementHelper.HandleMovementDir(ref newPoint, MovementDirection.Left);
                        break;
                    case 4:
                        MovementHelper.HandleMovementDir(ref newPoint, MovementDirection.Right);
                        break;
                }
            }
            return newPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int HandleRotation(int currentRotation, RotationState state)
        {
            int rotation = currentRotation;
            switch (state)
            {
                case RotationState.Clockwise:
                    MovementHelper.RotateClockwise(ref rotation);
                    break;
                case RotationState.CounterClockwise:
                    MovementHelper.RotateCounterClockwise(ref rotation);
                    break;
                case RotationState.Random:
                    // The comparison is against 1 alone: a result of 1 turns clockwise and every
                    // other result turns counterclockwise.
                    if (MovementHelper.GetRandomNumber(0, 3) != 1)
                    {
                        MovementHelper.RotateCounterClockwise(ref rotation);
                    }
                    else
                    {
                        MovementHelper.RotateClockwise(ref rotation);
                    }
                    break;
            }
            return rotation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RotateClockwise(ref int rotation)
        {
            // Rotation moves in steps of two across 0 to 6. From 6 it becomes 8, which exceeds 6
            // and resets to 0. An odd input such as 5 becomes 7 and also resets to 0.
            rotation = rotation + 2;
            if (rotation > 6)
            {
                rotation = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RotateCounterClockwise(ref int rotation)
        {
            // The mirror of clockwise: 0 becomes -2 and wraps to 6, and 4 becomes 2. An input of 1
            // goes to -1 and also wraps to 6.
            rotation = rotation - 2;
            if (rotation < 0)
            {
                rotation = 6;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MovementHelper()
        {
            // Only constructing an instance runs this initialization; calls to the static methods
            // do not trigger it.
            RuntimeContext.Current.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRandomNumber(int min, int max)
        {
            // Delegates directly to RandomNumber.GenerateRandom with the same bounds;
            // HandleRotation draws its random choice through here.
            return RandomNumber.GenerateRandom(min, max);
        }
    }
}
