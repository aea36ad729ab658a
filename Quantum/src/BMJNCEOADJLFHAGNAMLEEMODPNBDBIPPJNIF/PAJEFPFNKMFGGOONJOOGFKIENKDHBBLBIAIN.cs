using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	/// <summary>
	/// Holder of two constant flags.
	/// </summary>
	public class PAJEFPFNKMFGGOONJOOGFKIENKDHBBLBIAIN : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The key exchange's parameters (written from its caller, the init handler OOCGAK…, which
		/// gives it the server's signed prime and signed generator, as hex): the two in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PAJEFPFNKMFGGOONJOOGFKIENKDHBBLBIAIN(string signedPrime, string signedGenerator) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PAJEFPFNKMFGGOONJOOGFKIENKDHBBLBIAIN)
		{
			WriteString(signedPrime);
			WriteString(signedGenerator);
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
