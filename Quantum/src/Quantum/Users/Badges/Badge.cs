/*
 * Holds a badge's id, code and slot as public fields and classifies the badge from its code
 * prefix.
 */
using System;
using System.Runtime.CompilerServices;

namespace Quantum.Users.Badges
{
	public class Badge
	{
		public int Id;

		public string Code;

		public int Slot;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetBadgeType()
		{
			// A code starting with ACH_ gives type 1 and any other code gives 2, so ACH_Login
			// gives 1 and VIP gives 2; a null Code throws here.
			if (!Code.StartsWith("ACH_"))
			{
				return 2;
			}
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnsTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnsFalse()
		{
			return false;
		}
	}
}
