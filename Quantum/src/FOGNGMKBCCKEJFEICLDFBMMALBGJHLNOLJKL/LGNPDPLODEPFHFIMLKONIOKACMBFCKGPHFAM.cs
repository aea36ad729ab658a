using System.Drawing;

namespace FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL
{
    /// <summary>
    /// The tile a wired mover moves an item to.
    /// </summary>
    public static class LGNPDPLODEPFHFIMLKONIOKACMBFCKGPHFAM
    {
        /// <summary>
        /// The tile one step from a position along a heading: north lowers y, east raises x,
        /// the diagonals change both. None gives the position itself. The item's rotation is
        /// passed too; the step does not depend on it.
        /// </summary>
        public static Point FOIHCPOEDPKEPCCBLHGGLIBNGLGAJAMADEPB(Point position, NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM heading, int rotation)
        {
            Point target = new Point(position.X, position.Y);
            switch (heading)
            {
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North:
                    target.Y--;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast:
                    target.X++;
                    target.Y--;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East:
                    target.X++;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast:
                    target.X++;
                    target.Y++;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South:
                    target.Y++;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest:
                    target.X--;
                    target.Y++;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West:
                    target.X--;
                    break;
                case NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest:
                    target.X--;
                    target.Y--;
                    break;
            }
            return target;
        }
    }
}
