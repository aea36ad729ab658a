using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace MDPGIDECCBKOAGHLACPCKMPAPMJCNMDPJEEJ
{
	/// <summary>
	/// Holds no state; NoInlining keeps both constant helpers real calls instead of folded values.
	/// </summary>
	public class EGEPIHHODGEFJKBGMOFHOFLEFMMGJBGNCLEB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The camera's three prices (written from its caller, PKEIBO…, which gives the camera
		/// module's credits, duckets and publishing duckets in that order); header 2470 (no file
		/// gives the real one).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EGEPIHHODGEFJKBGMOFHOFLEFMMGJBGNCLEB(int credits, int duckets, int publishDuckets) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2470)
		{
			WriteInteger(credits);
			WriteInteger(duckets);
			WriteInteger(publishDuckets);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
