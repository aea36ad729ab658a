using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	/// <summary>
	/// Holder of two constant flags.
	/// </summary>
	public class IMNBCCMGEAOCFODPJCDPEFPMKFPMHHANDMND : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The key exchange's answer (written from its caller, the key handler NINGMF…, which gives it
		/// the server's public key as signed hex): that key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IMNBCCMGEAOCFODPJCDPEFPMKFPMHHANDMND(string publicKey) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IMNBCCMGEAOCFODPJCDPEFPMKFPMHHANDMND)
		{
			WriteString(publicKey);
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
