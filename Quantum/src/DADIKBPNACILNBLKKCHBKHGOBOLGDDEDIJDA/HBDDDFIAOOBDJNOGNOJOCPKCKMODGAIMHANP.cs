using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// A user's progress toward the active goal, as AKPIJJ…'s EDECKJ… gives it: the goal's title, the
	/// sprite of the item it rewards, what the user still lacks and what the goal requires.
	/// </summary>
	public class HBDDDFIAOOBDJNOGNOJOCPKCKMODGAIMHANP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HBDDDFIAOOBDJNOGNOJOCPKCKMODGAIMHANP(string title, int spriteId, int remaining, int required) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HBDDDFIAOOBDJNOGNOJOCPKCKMODGAIMHANP)
		{
			WriteString(title);
			WriteInteger(spriteId);
			WriteInteger(remaining);
			WriteInteger(required);
		}
	}
}
