using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        /// Whether the item, put at (x, y) with the rotation, would cover a tile outside the rented
        /// space (the move handler IJDFBP….PJEIHA… refuses a renter's move then; declared nowhere).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool INICPJNIJDBMNBNMINJNDMODBIJEDIOIPFOG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF space, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int x, int y, int rotation)
        {
            List<Point> spaceTiles = space.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP();
            return ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, x, y, rotation, false)
                .Any(tile => !spaceTiles.Contains(new Point(tile.X, tile.Y)));
        }
    }
}
