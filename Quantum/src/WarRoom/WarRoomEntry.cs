using System.Runtime.CompilerServices;

namespace WarRoom
{
	/// <summary>
	/// Public mutable fields with no validation; an unset entry has Id and Value 0 and null
	/// strings.
	/// </summary>
	public class WarRoomEntry
	{
		public int Id;

		public string Name;

		public string Description;

		public int Value;

		/// <summary>
		/// NoInlining stops the JIT from folding this constant into callers; each use stays a real
		/// call.
		/// </summary>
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
