using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH
{
	/// <summary>
	/// Holds no state; NoInlining keeps both constant helpers real calls instead of folded values.
	/// </summary>
	public class BGNKCHDLIHCMABKAGNHOKAJIALDKLJAOBFHM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// A line an avatar shouts: its virtual id, the text, a gesture and the bubble colour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BGNKCHDLIHCMABKAGNHOKAJIALDKLJAOBFHM(int virtualId, string message, int gesture, int colour) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BGNKCHDLIHCMABKAGNHOKAJIALDKLJAOBFHM)
		{
			WriteInteger(virtualId);
			WriteString(message);
			WriteInteger(gesture);
			WriteInteger(colour);
			// No links in the line, and no tracking number for the client to echo.
			WriteInteger(0);
			WriteInteger(-1);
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
