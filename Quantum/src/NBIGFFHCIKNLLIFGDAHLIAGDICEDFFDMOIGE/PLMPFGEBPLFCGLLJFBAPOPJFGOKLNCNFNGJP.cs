using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
	/// <summary>
	/// The reply ELBALC…'s handler 74 sends before any listing result: its number.
	/// </summary>
	public class PLMPFGEBPLFCGLLJFBAPOPJFGOKLNCNFNGJP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PLMPFGEBPLFCGLLJFBAPOPJFGOKLNCNFNGJP(int value) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PLMPFGEBPLFCGLLJFBAPOPJFGOKLNCNFNGJP)
		{
			WriteInteger(value);
		}
	}
}
