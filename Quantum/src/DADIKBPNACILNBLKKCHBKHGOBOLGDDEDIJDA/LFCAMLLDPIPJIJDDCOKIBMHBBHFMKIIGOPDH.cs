using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// A community goal shown as a promotion, as AKPIJJ…'s OIFGBD… gives it: the goal (its id, key
	/// and state) and the name it is shown under.
	/// </summary>
	public class LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH(FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID goal, string name) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH)
		{
			WriteInteger(goal.GetId());
			WriteString(goal.Key);
			WriteInteger((int)goal.PEOHCAIEOMAHKEKIKEOIAONLNKACPOBKIBMA);
			WriteString(name);
		}
	}
}
