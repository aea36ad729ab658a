using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	/// <summary>
	/// The navigator's last starting message (DHMLBC…'s handler 182): the session's flag it is
	/// built from.
	/// </summary>
	public class IHCODKLADJGAIJFFFDKGMJGMJPLLHMGLJLFL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHCODKLADJGAIJFFFDKGMJGMJPLLHMGLJLFL(bool flag) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IHCODKLADJGAIJFFFDKGMJGMJPLLHMGLJLFL)
		{
			WriteBoolean(flag);
		}
	}
}
