using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace PCKJJNLCDDAJGKIKDOJIPFHLOEKFGJPKJHMD
{
	/// <summary>
	/// Holder of two constant flags.
	/// </summary>
	internal class FABDCDHPPFGEPNEPKMBMJEKPINPJPHLKCIJC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// Sent after the catalog index (written from its caller, MDAEHI…, which gives it nothing): its
		/// header alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FABDCDHPPFGEPNEPKMBMJEKPINPJPHLKCIJC() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FABDCDHPPFGEPNEPKMBMJEKPINPJPHLKCIJC)
		{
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
