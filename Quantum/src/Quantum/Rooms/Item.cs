/*
 * Works out an item's floor tiles, its four neighbouring squares, its height and its interactor
 * from the base item and the item's own fields. The neighbour methods all read
 * PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI with the same 0/2/4/6 mapping, so a change to one mapping
 * must be matched in the others. GetInteractor builds the interactor on first use and keeps it
 * until ResetInteractor replaces it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
namespace Quantum.Rooms
{
#pragma warning disable
    public partial class Item
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public List<Point> GetCoords()
        {
            // An item that is not a football goal covers its own coordinate plus the X and Y of
            // every entry in BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM, with Z dropped.
            if(GetBaseItem().InteractionType != InteractionType.FootballGoal)
            {
                List<Point> L = new List<Point>(1){GetCoordinate()};
                if(BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM != null)
                {
                    // Raising the capacity first avoids regrowing the list while the extra tiles
                    // are added.
                    L.Capacity += BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM.Count;
                    foreach(Pathfinding.ThreeDCoord O in BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM) L.Add(new Point(O.X, O.Y));
                }
                return L;
            }
            // A football goal covers two tiles next to its origin. With the field at 4, X=3 and
            // Y=5 give (3,6) and (4,6); any other value gives (4,5) and (4,6).
            if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) return new List<Point>(2){new Point(FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK, OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ + 1), new Point(FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK + 1, OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ + 1)};
            return new List<Point>(2){new Point(FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK + 1, OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ), new Point(FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK + 1, OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ + 1)};
        }
        /// <summary>
        /// The order is behind, front, left, right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public List<Point> GetSides()
            => new List<Point>(){SquareBehind(), SquareInFront(), SquareLeft(), SquareRight()};

        [MethodImpl(MethodImplOptions.NoInlining)] public double TotalHeight() => GetZ() + GetHeight();
        [MethodImpl(MethodImplOptions.NoInlining)] public double GetHeight()
        {
            double W = 0;
            int j = 0;
            // The string field is parsed as an index into AdjustableHeights. With three entries,
            // "2" picks the last one, while "3", a negative value or non-numeric text is skipped.
            if(HasAdjustableHeights(GetBaseItem()) && int.TryParse(HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, out j) && j >= 0 && GetBaseItem().AdjustableHeights.Count - 1 >= j)
                W = GetBaseItem().AdjustableHeights[j];
            // If no valid index was found, or the chosen entry is zero or negative, the base
            // item's fixed Height is used.
            if(W <= 0) W = GetBaseItem().Height;
            return W;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public bool IsWallItem() => PGEJGHNMNNECNMBHPDJMKGFFCGNOOBGJIPAK;
        [MethodImpl(MethodImplOptions.NoInlining)] public bool IsFloorItem() => GDFIACCJOKDJDLEPNBBFMJPIPGIIAJJABLNN;
        [MethodImpl(MethodImplOptions.NoInlining)] public Point SquareInFront()
        {
            Point L = new Point(GetX(), GetY());
            // At 0 the square in front is at smaller Y, at 2 larger X, at 4 larger Y and at 6
            // smaller X. Any other value returns the item's own square.
            if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) L.Y--;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) L.X++;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) L.Y++;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) L.X--;
            return L;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public Point SquareBehind()
        {
            Point L = new Point(GetX(), GetY());
            // Each of the four cases is the exact opposite of SquareInFront.
            if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) L.Y++;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) L.X--;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) L.Y--;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) L.X++;
            return L;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public Point SquareLeft()
        {
            Point L = new Point(GetX(), GetY());
            // Left and right are the front direction turned a quarter turn: at 0, left is X-1 and
            // right is X+1.
            if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) L.X--;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) L.Y--;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) L.X++;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) L.Y++;
            return L;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public Point SquareRight()
        {
            Point L = new Point(GetX(), GetY());
            if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) L.X++;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 2) L.Y++;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 4) L.X--;
            else if(PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 6) L.Y--;
            return L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public Interactors.IFurniInteractor GetInteractor()
        {
            // The interactor is created once from the base item's interaction type and reused on
            // later calls.
            if(GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO == null) GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO =
                CreateInteractor(GetBaseItem().InteractionType);
            return GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO;
        }
#pragma warning disable
        [MethodImpl(MethodImplOptions.NoInlining)] public void ResetInteractor(InteractionType e)
        {
            // Because the field is cleared first, a failed creation leaves it null, and the next
            // GetInteractor call rebuilds it from the base item's type.
            GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO = null;
            GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO = (Interactors.IFurniInteractor)InstantiateInteractor(e);
        }
    }
}
