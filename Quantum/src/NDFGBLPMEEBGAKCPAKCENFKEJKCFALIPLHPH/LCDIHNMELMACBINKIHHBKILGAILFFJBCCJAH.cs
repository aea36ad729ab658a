using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;

namespace NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH
{
	/// <summary>
	/// Holds no state; NoInlining keeps both constant helpers real calls instead of folded values.
	/// </summary>
	public class LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// A line whispered to one user: the speaker's virtual id, the text, a gesture and the bubble colour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(int virtualId, string message, int gesture, int colour) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH)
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
