/*
 * Finds grid paths with a best-first search over eight or four neighbour moves and returns them as
 * lists of points. FindPath and FindPathForItem each allocate a fresh node grid sized from the
 * map, give FindPathReversed a step-check delegate, then follow the returned node's Next links to
 * build the list. That list runs from the end point back to the start, with both included; it is
 * empty when start equals end or no route exists. FindPath may first move the end point onto a Bed
 * item's tile or front tile and writes that change back onto the user. The static constructor
 * builds the shared move tables that every search reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum.Pathfinding;
using Vector2D = Quantum.Pathfinding.GridPoint;

namespace Pathfinding
{
    public static partial class PathFinder
    {
        /// <summary>
        /// Eight unit moves in circular order, each entry adjacent in direction to the next and the
        /// last wrapping round to the first; a rotation value indexes this table.
        /// </summary>
        public static Vector2D[] DiagonalMovePoints;
        /// <summary>
        /// The four straight moves, in the same order as the even entries of DiagonalMovePoints.
        /// </summary>
        public static Vector2D[] NoDiagonalMovePoints;
        /// <summary>
        /// Row r holds moves r, r+1, r+2, r-1 and r-2 (mod 8): the facing move and up to two steps
        /// either side, without the three that turn back. Row 0, for example, holds entries 0, 1,
        /// 2, 7 and 6.
        /// </summary>
        public static Vector2D[][] DirectionalMovePoints;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PathFinder()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            DiagonalMovePoints = new Vector2D[] { new Vector2D(0, -1), new Vector2D(1, -1), new Vector2D(1, 0), new Vector2D(1, 1), new Vector2D(0, 1), new Vector2D(-1, 1), new Vector2D(-1, 0), new Vector2D(-1, -1) };
            NoDiagonalMovePoints = new Vector2D[] { new Vector2D(0, -1), new Vector2D(1, 0), new Vector2D(0, 1), new Vector2D(-1, 0) };
            // The rows copy entries out of DiagonalMovePoints, so that table has to be filled
            // first.
            DirectionalMovePoints = new Vector2D[][]
            {
                new Vector2D[] { DiagonalMovePoints[0], DiagonalMovePoints[1], DiagonalMovePoints[2], DiagonalMovePoints[7], DiagonalMovePoints[6] },
                new Vector2D[] { DiagonalMovePoints[1], DiagonalMovePoints[2], DiagonalMovePoints[3], DiagonalMovePoints[0], DiagonalMovePoints[7] },
                new Vector2D[] { DiagonalMovePoints[2], DiagonalMovePoints[3], DiagonalMovePoints[4], DiagonalMovePoints[1], DiagonalMovePoints[0] },
                new Vector2D[] { DiagonalMovePoints[3], DiagonalMovePoints[4], DiagonalMovePoints[5], DiagonalMovePoints[2], DiagonalMovePoints[1] },
                new Vector2D[] { DiagonalMovePoints[4], DiagonalMovePoints[5], DiagonalMovePoints[6], DiagonalMovePoints[3], DiagonalMovePoints[2] },
                new Vector2D[] { DiagonalMovePoints[5], DiagonalMovePoints[6], DiagonalMovePoints[7], DiagonalMovePoints[4], DiagonalMovePoints[3] },
                new Vector2D[] { DiagonalMovePoints[6], DiagonalMovePoints[7], DiagonalMovePoints[0], DiagonalMovePoints[5], DiagonalMovePoints[4] },
                new Vector2D[] { DiagonalMovePoints[7], DiagonalMovePoints[0], DiagonalMovePoints[1], DiagonalMovePoints[6], DiagonalMovePoints[5] }
            };
        }
        /// <summary>
        /// Says whether a move From→To is allowed; EndOfPath is true when To is the search's end
        /// point, and Caller is the object given to the search, passed through unchanged.
        /// </summary>
        public delegate bool ValidStepHandler(Vector2D From, Vector2D To, bool EndOfPath, object Caller);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vector2D> FindPath(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, bool diagonal, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map, Vector2D start, Vector2D end)
        {
            List<Vector2D> path = new List<Vector2D>(0);
            // The Bed redirect runs only when the end passes this map check and the map's grid
            // holds 3 at the end cell.
            if (map.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(end.X, end.GetY(), false) && map.IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[end.X, end.GetY()] == 3)
            {
                map.NDIKIKMAHJMNBLAOAPFHCODOMBHJDFFBKIAK(user, end.ToPoint(), out FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item);
                if (item != null && item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Bed)
                {
                    Vector2D itemTile = new Vector2D(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
                    Vector2D frontTile = new Vector2D(item.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
                    if (!end.Equals(itemTile) && !end.Equals(frontTile))
                    {
                        // With itemTile (5,5) and frontTile (5,6), end (6,5) shares a row with the
                        // item and becomes (5,5); end (6,6) shares neither and becomes (5,6).
                        end = end.X == itemTile.X || end.GetY() == itemTile.GetY() ? itemTile : frontTile;
                        // The adjusted end is also written into these two fields of user.
                        user.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA = end.X;
                        user.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD = end.GetY();
                    }
                }
            }
            // Compared after any redirect, so a start that is already on the bed tile gets an
            // empty path.
            if (start.Equals(end))
            {
                return path;
            }
            // The lambda ignores the caller argument and forwards each step to the map with user,
            // one of user's fields and false.
            PathFinderNode node = FindPathReversed(start, end, new PathFinderNode[map.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, map.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH], diagonal, (from, to, endOfPath, caller) => map.MNKJPKAICMGJBKJHBGMEFHHCJEONFHMIHNFG(user, from, to, endOfPath, user.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN, false), user);
            if (node != null)
            {
                // count is the number of Next links from the end node, one fewer than the points
                // the list receives, because end is added on its own first.
                int count = 0;
                for (PathFinderNode current = node; current.Next != null; current = current.Next)
                {
                    count++;
                }
                path.Capacity = count;
                // A chain end→A→start yields [end, A, start]; the start node has no Next, so the
                // loop stops after adding it.
                path.Add(end);
                while (node.Next != null)
                {
                    path.Add(node.Next.Position);
                    node = node.Next;
                }
            }
            return path;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vector2D> FindPathForItem(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC map, Vector2D start, Vector2D end, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            List<Vector2D> path = new List<Vector2D>(0);
            if (start.Equals(end))
            {
                return path;
            }
            // No diagonal moves here, and no Bed redirect; the item is the caller handed to the
            // map's item step check.
            PathFinderNode node = FindPathReversed(start, end, new PathFinderNode[map.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, map.EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH], false, new PathFinder.ValidStepHandler(map.IsValidStepForItem), item);
            if (node != null)
            {
                int count = 0;
                for (PathFinderNode current = node; current.Next != null; current = current.Next)
                {
                    count++;
                }
                path.Capacity = count;
                path.Add(end);
                while (node.Next != null)
                {
                    path.Add(node.Next.Position);
                    node = node.Next;
                }
            }
            return path;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PathFinderNode FindPathReversed(Vector2D start, Vector2D end, PathFinderNode[,] nodeMap, bool diagonal, PathFinder.ValidStepHandler isValidStep, object caller)
        {
            // Initial heap capacity is 1.5 times the value this static map function returns for
            // start and end, rounded down; 10 gives 15.
            MinHeap<PathFinderNode> openList = new MinHeap<PathFinderNode>(null, Comparer<PathFinderNode>.Default, (int)Math.Floor(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(start.X, start.GetY(), end.X, end.GetY()) * 1.5));
            // The start's rotation points toward end, which orders the first expansion.
            PathFinderNode current = new PathFinderNode(start) { Cost = 0, Rotation = CalculateRotation(start.X, start.GetY(), end.X, end.GetY()) };
            PathFinderNode finish = new PathFinderNode(end);
            SetNode(nodeMap, current.Position.X, current.Position.GetY(), current);
            openList.Add(current);
            // Both flags are true only for the first expansion and are cleared after it.
            bool firstStep = true;
            bool sortByRotation = true;
            while (GetOpenCount(openList) > 0)
            {
                current = openList.ExtractFirst();
                current.InClosed = true;
                Vector2D[] movePoints;
                if (!diagonal)
                {
                    movePoints = NoDiagonalMovePoints;
                }
                else if (!firstStep)
                {
                    // current.Rotation indexes an eight-row table, so Rotation.Calculate must
                    // yield 0 to 7.
                    movePoints = DirectionalMovePoints[current.Rotation];
                }
                else if (!sortByRotation)
                {
                    movePoints = DiagonalMovePoints;
                }
                else
                {
                    // All eight moves, nearest to the start's facing first; OrderBy is stable, so
                    // ties keep table order.
                    movePoints = DiagonalMovePoints.OrderBy(point => point.StepsTo(DiagonalMovePoints[current.Rotation])).ToArray();
                }
                sortByRotation = false;
                for (int i = 0; i < movePoints.Length; i++)
                {
                    Vector2D next = current.Position + movePoints[i];
                    bool endOfPath = next.X == end.X && next.GetY() == end.GetY();
                    // nodeMap is indexed only after the handler accepts the step, so the handler
                    // must keep next inside the grid or the indexing throws.
                    if (!isValidStep(new Vector2D(current.Position.X, current.Position.GetY()), next, endOfPath, caller))
                    {
                        continue;
                    }
                    PathFinderNode node;
                    // Nodes are created lazily, recording the direction they were first reached
                    // from, which selects their later move set.
                    if (nodeMap[next.X, next.GetY()] == null)
                    {
                        node = new PathFinderNode(next) { Rotation = Rotation.Calculate(current.Position.X, current.Position.GetY(), next.X, next.GetY()) };
                        nodeMap[next.X, next.GetY()] = node;
                    }
                    else
                    {
                        node = (PathFinderNode)GetNode(nodeMap, next.X, next.GetY());
                    }
                    if (node.InClosed)
                    {
                        continue;
                    }
                    // A straight step costs 1 and a diagonal step 2.
                    int stepCost = 0;
                    if (current.Position.X != node.Position.X)
                    {
                        stepCost++;
                    }
                    if (current.Position.GetY() != node.Position.GetY())
                    {
                        stepCost++;
                    }
                    // The distance to end is added on every step and stays in Cost, so earlier
                    // estimates build up along the route: Cost 4, a diagonal step and distance 3
                    // give 9.
                    int cost = current.Cost + stepCost + node.Position.DistanceTo(end);
                    // A cheaper route relinks the node to current, even when it is already in the
                    // open heap.
                    if (cost < node.Cost)
                    {
                        node.Cost = cost;
                        node.Next = current;
                    }
                    // A node already in the heap is not added again.
                    if (node.InOpen)
                    {
                        continue;
                    }
                    // The search returns as soon as end is first reached, before it is taken from
                    // the heap, linking it to the node that found it.
                    if (node.Equals(finish))
                    {
                        node.Next = current;
                        return node;
                    }
                    node.InOpen = true;
                    openList.Add(node);
                }
                firstStep = false;
            }
            // The heap ran empty without reaching end.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CalculateRotation(int x1, int y1, int x2, int y2)
        {
            return Rotation.Calculate(x1, y1, x2, y2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOpenCount(object openList)
        {
            // The argument must be a MinHeap of PathFinderNode, or the cast throws.
            return ((MinHeap<PathFinderNode>)openList).GetCount();
        }
    }
}
