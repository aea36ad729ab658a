/*
 * Builds a message of coordinates gathered from a collection of entries. For each entry it asks
 * AMHB…ANDO… for coordinates and appends them all to one list, then writes the list's count and
 * each coordinate's X and Y.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace HMMMIHJECFGMMGJEMLFCPIABIIIAPBHFKMAN
{
    internal class MMFBHOAIPIJKHLHMMPMCADLPGHJCGGBNPJBL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MMFBHOAIPIJKHLHMMPMCADLPGHJCGGBNPJBL(ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ODKCPJMNNPCGONIBHAIKKOFCBBBPHNGCLEDL)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            List<Quantum.Pathfinding.ThreeDCoord> list = new List<Quantum.Pathfinding.ThreeDCoord>();
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF habbo in e)
            {
                // The arguments come from two fields of the entry's HEECG…() object, two of its
                // method results and its PIGJ… value, with true last; coordinates from different
                // entries are all kept, duplicates included.
                foreach (Quantum.Pathfinding.ThreeDCoord room in FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(habbo.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, habbo.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, habbo.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), habbo.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), habbo.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, true))
                {
                    list.Add(room);
                }
            }
			if (list != null)
			{
				// The count is the total over all entries, so an empty collection sends just 0.
				WriteInteger(list.Count);
                foreach (Quantum.Pathfinding.ThreeDCoord room in list)
				{
					WriteInteger(room.X);
					WriteInteger(room.Y);
				}
			}
		}
    }
}
