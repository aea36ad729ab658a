using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// A community goal as a user asks for it, as AKPIJJ…'s OIFGBD… gives it: the goal (its id, key
	/// and state) and the user's id.
	/// </summary>
	public class MGDHOCKEGBDBPABPDIHBDIKDMHMHGFDJGIPP : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MGDHOCKEGBDBPABPDIHBDIKDMHMHGFDJGIPP(FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID goal, int userId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MGDHOCKEGBDBPABPDIHBDIKDMHMHGFDJGIPP)
		{
			WriteInteger(goal.GetId());
			WriteString(goal.Key);
			WriteInteger((int)goal.PEOHCAIEOMAHKEKIKEOIAONLNKACPOBKIBMA);
			WriteInteger(userId);
		}
	}
}
