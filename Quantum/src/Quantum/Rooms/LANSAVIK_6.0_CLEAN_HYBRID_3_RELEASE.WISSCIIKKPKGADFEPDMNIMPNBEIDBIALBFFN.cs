/*
 * Answers tile questions for a room map from two point-keyed lookups:
 * KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP maps a square to item ids, and
 * MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL maps a square to room users. Item queries turn stored ids
 * into items through GetItemsFromIds, then filter or rank them. The step validators combine
 * IsValidSquare, the map grid and the topmost item into a yes or no for pathfinding. Static
 * helpers give distance and neighbourhood geometry without touching map state. Destroy empties and
 * nulls the lookups and grids, and the trailing internal statics each cast an object argument and
 * call one member on it.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Quantum.Items;
using Quantum.PathFinding;

namespace Quantum.Rooms
{
    public partial class Gamemap
    {
        /// <summary>
        /// Keeps the items on square (x, y) for which MinimumHeightFilter.Matches returns true; the
        /// filter carries the square and minZ.
        /// </summary>
        public List<Item> GetItemsAboveHeight(int x, int y, double minZ)
        {
            MinimumHeightFilter filter = new MinimumHeightFilter();
            filter.X = x;
            filter.Y = y;
            filter.MinZ = minZ;

            List<int> itemIds;
            // TryGetValue leaves itemIds null when the square has no entry, so GetItemsFromIds
            // receives null rather than an empty list.
            KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryGetValue(new Point(filter.X, filter.Y), out itemIds);

            List<Item> items = GetItemsFromIds(itemIds);
            if (items.Count == 0)
            {
                return items;
            }

            return items.Where(filter.Matches).ToList();
        }

        /// <summary>
        /// Returns the first item, in stored id order, whose base item has the given interaction
        /// type, skipping id excludedId. Null when the square has no entry or nothing matches.
        /// </summary>
        public Item GetOtherItemOfType(int x, int y, int excludedId, InteractionType type)
        {
            List<int> itemIds;
            if (!KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryGetValue(new Point(x, y), out itemIds))
            {
                return null;
            }

            foreach (Item item in GetItemsFromIds(itemIds))
            {
                if (item.Id == excludedId)
                {
                    continue;
                }

                if (item.GetBaseItem().InteractionType != type)
                {
                    continue;
                }

                return item;
            }

            return null;
        }

        /// <summary>
        /// Passing items lets a caller that already fetched the square's contents skip a second
        /// lookup.
        /// </summary>
        public Item GetHighestItemForSquare(int x, int y, List<Item> items = null)
        {
            if (items == null)
            {
                items = GetItemsOnSquare(x, y);
            }

            Item highest = null;
            // Because the start value is -1, an item with total height -1 or lower is never
            // picked.
            double highestHeight = -1d;
            foreach (Item item in items)
            {
                // The test is strictly greater, so the earliest of equal heights wins: heights
                // 0.5, 1.0, 1.0 select the first 1.0 item. Null entries are skipped.
                if (item != null && !(item.GetTotalHeight() <= highestHeight))
                {
                    highestHeight = item.GetTotalHeight();
                    highest = item;
                }
            }

            return highest;
        }

        public bool SquareHasUsers(int x, int y)
        {
            List<RoomUser> users;
            // True only when the square has an entry and CountOf reports more than zero users, so
            // an emptied list left in the lookup gives false.
            return MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryGetValue(new Point(x, y), out users) && CountOf(users) > 0;
        }

        /// <summary>
        /// Points form the outer loop, so the result is a user near the earliest point in iteration
        /// order, not the nearest user overall.
        /// </summary>
        public static RoomUser FindUserNearPoints(ICollection<RoomUser> users, ICollection<Point> points, int maxDistance = 2)
        {
            foreach (Point point in points)
            {
                foreach (RoomUser user in users)
                {
                    // A walking user is judged by SetX and SetY, the tile it is stepping to.
                    int userX = !user.IsWalking ? user.X : user.SetX;
                    int userY = !user.IsWalking ? user.Y : user.SetY;
                    // The comparison is strict: with the default maxDistance of 2, a user at (3,4)
                    // matches point (4,4) at distance 1 but not (4,5) at distance 2.
                    if (TileDistance(userX, userY, point.X, point.Y) < maxDistance)
                    {
                        return user;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Orthogonal and diagonal neighbours both count: (2,2) touches (3,3) but not (4,2).
        /// </summary>
        public static bool TilesTouching(int x1, int y1, int x2, int y2)
        {
            if (x1 == x2 && y1 == y2)
            {
                return true;
            }

            if (Absolute(x1 - x2) > 1)
            {
                return false;
            }

            if (Math.Abs(y1 - y2) > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Goes through DistanceBetween, which calls the four-integer overload, so both overloads
        /// agree.
        /// </summary>
        public static int TileDistance(Point from, Point to)
        {
            return DistanceBetween(from.X, from.Y, to.X, to.Y);
        }

        public static int TileDistance(int x1, int y1, int x2, int y2)
        {
            // Sum of the axis differences: (1,1) to (4,3) gives 3 + 2 = 5.
            return Absolute(x1 - x2) + Absolute(y1 - y2);
        }

        public static double EuclideanDistance(Point from, Point to)
        {
            return EuclideanDistance(from.X, from.Y, to.X, to.Y);
        }

        public static double EuclideanDistance(int x1, int y1, int x2, int y2)
        {
            int deltaX = Math.Abs(x1 - x2);
            int deltaY = Absolute(y1 - y2);
            // (0,0) to (3,4) gives SquareRoot of 25.
            return SquareRoot((double)(deltaX * deltaX + deltaY * deltaY));
        }

        /// <summary>
        /// Because radius is an integer, flooring the distance leaves the test equivalent to
        /// distance below radius.
        /// </summary>
        public static List<Point> GetPointsInRadius(int centerX, int centerY, int radius)
        {
            List<Point> points = new List<Point>(radius * 7);
            for (int x = centerX - radius; x <= centerX + radius; x++)
            {
                for (int y = centerY - radius; y <= centerY + radius; y++)
                {
                    // For radius 2 around (0,0), (1,1) at about 1.41 is kept but (2,0) at exactly
                    // 2 is not, giving 9 tiles. A radius of 0 or below yields an empty list.
                    if ((int)Math.Floor(EuclideanDistance(x, y, centerX, centerY)) < radius)
                    {
                        points.Add(new Point(x, y));
                    }
                }
            }

            return points;
        }

        public bool IsValidItemStep(Vector2D from, Vector2D to, bool endOfPath, object sender)
        {
            // A non-null sender goes through as to the item overload, so a non-Item sender arrives
            // there as null; with no sender the three-argument overload runs with false.
            if (sender != null)
            {
                if (!IsValidSquare(sender as Item, to.X, to.GetY()))
                {
                    return false;
                }
            }
            else if (!IsValidSquare(to.X, to.GetY(), false))
            {
                return false;
            }

            // A map grid value of 0 blocks the tile even when IsValidSquare accepted it.
            if (GetMapGrid()[to.X, to.GetY()] == 0)
            {
                return false;
            }

            // An empty square is open; otherwise the topmost item must be both stackable and
            // walkable.
            Item topItem = GetHighestItemForSquare(to.X, to.GetY(), null);
            if (topItem == null)
            {
                return true;
            }

            if (!topItem.GetBaseItem().IsStackable)
            {
                return false;
            }

            return topItem.GetBaseItem().IsWalkable;
        }

        public bool IsValidUserStep(Vector2D from, Vector2D to, bool endOfPath, object sender)
        {
            // A sender that is not a RoomUser becomes null through as.
            return IsValidUserStep(from, to, endOfPath, sender as RoomUser, false);
        }

        /// <summary>
        /// Afterwards the lookups and both named arrays are null, so a later call such as
        /// SquareHasUsers or GetOtherItemOfType throws NullReferenceException.
        /// </summary>
        public void Destroy()
        {
            // The inner lists are emptied before their dictionaries are cleared, because clearing
            // a dictionary first would drop the only path to those lists here.
            IEnumerator<List<RoomUser>> userLists = MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.Values.GetEnumerator();
            try
            {
                while (userLists.MoveNext())
                {
                    userLists.Current.Clear();
                }
            }
            finally
            {
                if (userLists != null)
                {
                    userLists.Dispose();
                }
            }

            foreach (List<int> itemIds in KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.Values)
            {
                ClearList(itemIds);
            }

            MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.Clear();

            GetRoomModel().Clear();
            KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.Clear();

            Array.Clear(GetMapGrid(), 0, LengthOf(GetMapGrid()));
            ClearArray(GetHeightGrid(), 0, LengthOf(GetHeightGrid()));
            Array.Clear(DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD, 0, DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD.Length);
            ClearArray(GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP, 0, GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP.Length);

            MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL = null;
            SetModel(null);
            SetDynamicModel(null);
            DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD = null;
            GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP = null;
            KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP = null;
            SetRoom(null);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The internal statics below take object parameters and cast them, so an argument of the
        /// wrong type throws InvalidCastException.
        /// </summary>
        internal static object GetSharedRandom()
        {
            return RandomSource.Instance.Get();
        }

        internal static Point ItemPosition(object item)
        {
            return ((Item)item).GetPosition();
        }

        internal static bool UserIsBot(object user)
        {
            return ((RoomUser)user).IsBot();
        }

        internal static int NextRandom(object random, int min, int max)
        {
            // Random.Next excludes max, so (1, 6) yields 1 to 5. It throws
            // ArgumentOutOfRangeException when min exceeds max.
            return ((Random)random).Next(min, max);
        }

        internal static object UserManagerOf(object room)
        {
            return ((Room)room).GetRoomUserManager();
        }

        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static int PointCount(object points)
        {
            return ((List<Point>)points).Count;
        }

        internal static int RandomBetween(int min, int max)
        {
            return RandomNumber.Provider.Next(min, max);
        }

        internal static int DistanceBetween(int x1, int y1, int x2, int y2)
        {
            return TileDistance(x1, y1, x2, y2);
        }

        internal static int ItemX(object item)
        {
            return ((Item)item).GetX();
        }

        internal static int ItemY(object item)
        {
            return ((Item)item).GetY();
        }

        internal static void UpdateUsersAt(object manager, int x, int y)
        {
            ((RoomUserManager)manager).UpdateUsersAt(x, y);
        }

        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Only the dictionary is emptied; the id lists it held keep their contents.
        /// </summary>
        internal static void ClearItemCoordinates(object coordinates)
        {
            ((ConcurrentDictionary<Point, List<int>>)coordinates).Clear();
        }

        internal static object ItemHandlerOf(object room)
        {
            return ((Room)room).GetRoomItemHandler();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static void RefreshUsers(object manager)
        {
            ((RoomUserManager)manager).RefreshUsers();
        }

        internal static void ResetUsers(object manager)
        {
            ((RoomUserManager)manager).ResetUsers();
        }

        internal static double ItemZ(object item)
        {
            return ((Item)item).GetZ();
        }

        internal static object BaseItemOf(object item)
        {
            return ((Item)item).GetBaseItem();
        }

        internal static bool StringEquals(object first, object second)
        {
            // String == compares contents ordinally, and two nulls compare equal.
            return (string)first == (string)second;
        }

        internal static object ConcatStrings(object parts)
        {
            // string.Concat turns null elements into empty strings.
            return string.Concat((object[])parts);
        }

        internal static void WriteLog(object text)
        {
            OutputLog.Writer.Write((string)text);
        }

        internal static object GameMapOf(object room)
        {
            return ((Room)room).GetGameMap();
        }
    }
}
