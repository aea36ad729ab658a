/*
 * Builds a message from one count covering both lists, then each coordinate of m and each point of
 * e as X, Y and a 16-bit scaled value: s for every entry of m, o for every point of e.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    internal class BBKINHGFGGDOPMNEHCDDDMCBDBNDDDCIMCBP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BBKINHGFGGDOPMNEHCDDDMCBDBNDDDCIMCBP(List<Point> e, List<Quantum.Pathfinding.ThreeDCoord> m = null, double o = 0.0, double s = 0.0) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JOHDIMDEOGDFKKDBBIGEEFMNGPFFBJIBIKEB)
        {
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			int num = 0;
			if (m != null)
			{
				num += m.Count;
			}
			JLDELKBGLMBBIDOMKIJPGHAPDLFHLEPBGLDL(e.Count + num);
			if (m != null)
			{
				foreach (Quantum.Pathfinding.ThreeDCoord room in m)
				{
					JLDELKBGLMBBIDOMKIJPGHAPDLFHLEPBGLDL(room.X);
					JLDELKBGLMBBIDOMKIJPGHAPDLFHLEPBGLDL(room.Y);
					// Scaled by 256, so s = 1.5 sends 384; Convert.ToInt16 rounds, and throws
					// OverflowException once the product leaves the short range, near s = 128.
					WriteShort(Convert.ToInt16(s * 256.0));
				}
			}
			foreach (Point point in e)
			{
				JLDELKBGLMBBIDOMKIJPGHAPDLFHLEPBGLDL(point.X);
				JLDELKBGLMBBIDOMKIJPGHAPDLFHLEPBGLDL(point.Y);
				WriteShort(Convert.ToInt16(o * 256.0));
			}
		}
	}
}
