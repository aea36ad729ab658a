using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace HMMMIHJECFGMMGJEMLFCPIABIIIAPBHFKMAN
{
    /// <summary>
    /// Holds only static helpers. Each of them either makes the one shared call or returns a fixed
    /// bool.
    /// </summary>
    internal class EMHBEJCPNHOLAABDMBNOCPLHDECPJGHEKNHC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>
        /// The room's door, sent first by the entry data (written from its caller,
        /// GetRoomEntryDataEvent, which gives it the room model's door x, y and direction).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMHBEJCPNHOLAABDMBNOCPLHDECPJGHEKNHC(int x, int y, int direction) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EMHBEJCPNHOLAABDMBNOCPLHDECPJGHEKNHC)
        {
            WriteInteger(x);
            WriteInteger(y);
            WriteInteger(direction);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

	}
}
