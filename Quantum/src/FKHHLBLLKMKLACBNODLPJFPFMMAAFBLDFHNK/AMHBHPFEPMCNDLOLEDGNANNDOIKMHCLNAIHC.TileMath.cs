using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// The game map's tile arithmetic (distance, touching tiles, the tile in front, the opposite
    /// rotation) and the small forwarding helpers its other pieces call.
    /// </summary>
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        /// Steps between two tiles when diagonal steps are allowed: the larger of the two axis
        /// differences.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(int x1, int y1, int x2, int y2)
        {
            return Math.Max(Math.Abs(x1 - x2), Math.Abs(y1 - y2));
        }

        /// <summary>
        /// True for the same tile and for the eight tiles around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(int x1, int y1, int x2, int y2)
        {
            return Math.Abs(x1 - x2) <= 1 && Math.Abs(y1 - y2) <= 1;
        }

        /// <summary>
        /// The tile one step from (x, y) in the given rotation: 0 is north (y - 1), counting
        /// clockwise in eighths to 7, north-west.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(int x, int y, int rotation)
        {
            switch (rotation)
            {
                case 0: return new Point(x, y - 1);
                case 1: return new Point(x + 1, y - 1);
                case 2: return new Point(x + 1, y);
                case 3: return new Point(x + 1, y + 1);
                case 4: return new Point(x, y + 1);
                case 5: return new Point(x - 1, y + 1);
                case 6: return new Point(x - 1, y);
                case 7: return new Point(x - 1, y - 1);
                default: return new Point(x, y);
            }
        }

        /// <summary>
        /// The opposite rotation (0 and 4, 2 and 6, ...).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int OKGDCEIEIPLFNMAMFGPBPEOJIHADMHKMNOHC(int rotation)
        {
            return (rotation + 4) % 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(Point first, Point second)
        {
            return PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(first.X, first.Y, second.X, second.Y);
        }

        /// <summary>
        /// Whether (x, y) lies on the map; with the flag set, it must also be a floor tile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(int x, int y, bool floorOnly)
        {
            if (x < 0 || y < 0 || x >= EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE || y >= EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH)
            {
                return false;
            }

            return !floorOnly || EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA[x, y] != MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP.AMNOPDIGKPKHKCBPFGOAENHOBJJIFGOBCFNE;
        }

        /// <summary>
        /// Whether a room user stands on (x, y).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(int x, int y)
        {
            return MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryGetValue(new Point(x, y), out List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users) && users.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(byte[,] grid, int x, int y, int value)
        {
            grid[x, y] = (byte)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double[,] grid, int x, int y, double value)
        {
            grid[x, y] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int x1, int y1, int x2, int y2)
        {
            return PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(x1, y1, x2, y2);
        }

        /// <summary>
        /// A random number from min to max, both included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int min, int max)
        {
            return Quantum.QuantumEnvironment.GetRandomNumber(min, max);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(string left, string right)
        {
            return left == right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool avm(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int avo(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int avp(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void avq(object tiles)
        {
            ((ConcurrentDictionary<Point, List<int>>)tiles).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object avr(object room)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void avs(object enumerator)
        {
            ((IDisposable)enumerator).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void avt(object model)
        {
            ((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)model).AddX();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void avu(object model)
        {
            ((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)model).AddY();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double avv(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object avw(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object avx(object parts)
        {
            return string.Concat((object[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void avy(object message)
        {
            AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object avz(object room)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP awt(object grid, int x, int y)
        {
            return ((MBJBJPNKKKHNFDNIMLGNBOHKEIHBBMOLBPFP[,])grid)[x, y];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void awu(object model, int sizeX, int sizeY)
        {
            ((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)model).SetMapSize(sizeX, sizeY);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double awv(object grid, int x, int y)
        {
            return ((double[,])grid)[x, y];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte aww(object grid, int x, int y)
        {
            return ((byte[,])grid)[x, y];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool axa(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// The tiles an item of the given width and length covers at (x, y): its own tile first,
        /// then the others; at rotation 2 or 6 width and length swap axes. Z is each tile's place
        /// in the list. The last argument changes nothing here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Quantum.Pathfinding.ThreeDCoord> ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(int width, int length, int x, int y, int rotation, bool m)
        {
            int sizeX = rotation == 2 || rotation == 6 ? length : width;
            int sizeY = rotation == 2 || rotation == 6 ? width : length;
            List<Quantum.Pathfinding.ThreeDCoord> tiles = new List<Quantum.Pathfinding.ThreeDCoord> { new Quantum.Pathfinding.ThreeDCoord(x, y, 0) };
            for (int dx = 0; dx < sizeX; dx++)
            {
                for (int dy = 0; dy < sizeY; dy++)
                {
                    if (dx > 0 || dy > 0)
                    {
                        tiles.Add(new Quantum.Pathfinding.ThreeDCoord(x + dx, y + dy, tiles.Count));
                    }
                }
            }

            return tiles;
        }

        /// <summary>
        /// The height a user stands at on (x, y): the top of the highest item there (the given
        /// items, or the tile's own), or the floor where there is none; 0 off the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(int x, int y, List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items = null)
        {
            if (!JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, false))
            {
                return 0.0;
            }

            double height = EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[x, y];
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in items ?? IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(x, y))
            {
                if (item != null && item.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD() > height)
                {
                    height = item.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
                }
            }

            return height;
        }

        /// <summary>
        /// Whether a user may step from one tile to the next: the next tile must be on the map and
        /// have floor (a seat or the door only as the last step), hold no other user unless the
        /// room lets users walk through each other, and be at most 1.5 higher. With overrideChecks
        /// set, any tile on the map will do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MNKJPKAICMGJBKJHBGMEFHHCJEONFHMIHNFG(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, Quantum.Pathfinding.GridPoint from, Quantum.Pathfinding.GridPoint to, bool endOfPath, bool overrideChecks, bool m)
        {
            if (!JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(to.X, to.GetY(), false))
            {
                return false;
            }

            if (overrideChecks)
            {
                return true;
            }

            byte state = IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[to.X, to.GetY()];
            if (state == 0 || (state > 1 && !endOfPath))
            {
                return false;
            }

            if (AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(to.X, to.GetY()) && AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO == 0)
            {
                return false;
            }

            return MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(to.X, to.GetY()) - MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(from.X, from.GetY()) <= 1.5;
        }

        /// <summary>
        /// Whether an item moving on its own (the path search's step check for items) may step
        /// onto the next tile: a tile on the map that is not blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidStepForItem(Quantum.Pathfinding.GridPoint from, Quantum.Pathfinding.GridPoint to, bool endOfPath, object caller)
        {
            return BFBFCAGGHHLHGLCMNJJCJHJEIDCBCMNMEOBE(to.X, to.GetY());
        }

        /// <summary>
        /// The room's items under the given ids, in their order; an id the room no longer holds
        /// is left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> CEEMHJIBPDPDLOAICHLPJAPIFIFPBJCMOAMC(List<int> ids)
        {
            List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items = new List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>(ids.Count);
            foreach (int id in ids)
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// Whether the avatar rides a horse, which stands it one unit higher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool avk(object user)
        {
            return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object avl(object room)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        }

        /// <summary>
        /// The object constructor's call, as the map's closure classes make it from theirs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// An item of the given interaction type on the tile other than the one with the given id
        /// (the first found), or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF GNMAJFDBEJMFAKIDIJNCONCMEGFBKIEBDJEA(int x, int y, int excludeId, FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interactionType)
        {
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(x, y))
            {
                if (item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != excludeId && item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == interactionType)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
