using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    public class LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		/// <summary>
		/// The result of a name check (ELBALC…'s handler 31): its status (0 passed, 1 too long, 2 too
		/// short, 3 and 4 refused) and the limit it names, if any.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ(int status, string value) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ)
		{
			WriteInteger(status);
			WriteString(value);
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
