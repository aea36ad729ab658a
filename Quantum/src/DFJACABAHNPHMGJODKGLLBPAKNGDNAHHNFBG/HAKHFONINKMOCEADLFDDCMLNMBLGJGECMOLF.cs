using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    /// <summary>
    /// The room's data, sent first on entering it (its constructor written from its caller, the
    /// room entry IJDFBP….EMEFGI…, which gives it the room): the room's record as the navigator's
    /// search result lists it (CNBBLM….PHECDP…). Same fixed-flag pair in the helpers: true, then false.
    /// </summary>
    internal class HAKHFONINKMOCEADLFDDCMLNMBLGJGECMOLF : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HAKHFONINKMOCEADLFDDCMLNMBLGJGECMOLF(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2521)
		{
			CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.WriteRoom(this, data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}
	}
}
