/*
 * Builds a message carrying a single integer error code after the header picked by the ILDIIM…
 * entry of DMAMAA…. Two static methods return fixed answers.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF
{
	internal class ILDIIMCDHCLFBIKKGKOLJIEFNKFEHJMODEKE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// An error the client shows by its code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ILDIIMCDHCLFBIKKGKOLJIEFNKFEHJMODEKE(int errorCode) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ILDIIMCDHCLFBIKKGKOLJIEFNKFEHJMODEKE)
		{
			// Any int goes out as given, including zero or a negative code, because nothing here
			// checks the value.
			WriteInteger(errorCode);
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
