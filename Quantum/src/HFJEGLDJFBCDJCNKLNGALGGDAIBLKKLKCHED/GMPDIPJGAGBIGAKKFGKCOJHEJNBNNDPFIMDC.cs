using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED
{
	/// <summary>
	/// The notice DHMLBC…'s handler 55 sends once in a twelve-hour window: its flag.
	/// </summary>
	public class GMPDIPJGAGBIGAKKFGKCOJHEJNBNNDPFIMDC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GMPDIPJGAGBIGAKKFGKCOJHEJNBNNDPFIMDC(bool flag) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.GMPDIPJGAGBIGAKKFGKCOJHEJNBNNDPFIMDC)
		{
			WriteBoolean(flag);
		}
	}
}
