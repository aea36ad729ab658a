using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// Whether the user has put something towards an open community goal, as AKPIJJ…'s OIFGBD…
	/// gives it.
	/// </summary>
	public class HMEMACNOBKBJMFGJDKFCPPEHHOIIJOOPBNFJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HMEMACNOBKBJMFGJDKFCPPEHHOIIJOOPBNFJ(bool takenPart) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HMEMACNOBKBJMFGJDKFCPPEHHOIIJOOPBNFJ)
		{
			WriteBoolean(takenPart);
		}
	}
}
