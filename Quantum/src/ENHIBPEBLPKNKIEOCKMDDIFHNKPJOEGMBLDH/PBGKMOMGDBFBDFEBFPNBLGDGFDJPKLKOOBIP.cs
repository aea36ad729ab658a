using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace ENHIBPEBLPKNKIEOCKMDDIFHNKPJOEGMBLDH
{
	/// <summary>
	/// An avatar effect the user has just activated (FAFFLH…'s HCGNPM… sends it), in the layout of the
	/// other version's effect activated composer: the effect, the unused enabled flag (false), whether
	/// it is permanent (no effect here is), whether it is activated, its duration, the seconds left
	/// and a closing 0.
	/// </summary>
	public class PBGKMOMGDBFBDFEBFPNBLGDGFDJPKLKOOBIP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PBGKMOMGDBFBDFEBFPNBLGDGFDJPKLKOOBIP(JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN effect) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PBGKMOMGDBFBDFEBFPNBLGDGFDJPKLKOOBIP)
		{
			WriteInteger(effect.SpriteId);
			WriteBoolean(false);
			WriteBoolean(false);
			WriteBoolean(effect.OEJLILKFLIJKKKFLJDKEPKGKOFCFDELDIMDC());
			WriteInteger((int)effect.JJPBGFGDLHMBCLFHFDLCGODDEAJEEIBFJLAB());
			WriteInteger((int)effect.HAEBFEENJDNBAKIAKMBONCFMADEPPNCAAEDH());
			WriteInteger(0);
		}
	}
}
