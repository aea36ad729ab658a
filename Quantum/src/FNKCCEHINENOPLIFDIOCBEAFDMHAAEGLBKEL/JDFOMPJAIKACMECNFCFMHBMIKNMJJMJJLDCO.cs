/*
 * Splits a count into a part of at most 12 plus an overflow, then chooses a divisor of that part
 * near a quarter of the total.
 */
using System;
using System.Linq;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    public static class JDFOMPJAIKACMECNFCFMHBMIKNMJJMJJLDCO
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CKIDNNGAHFIMEKJDBBMLPKCKEKJEJPLINFLO(int total, out int overflow) {
			int result = 1 + (int)RoundUp(total / 4f);
			overflow = Math.Max(0, total - 12);
			int remaining = total - overflow;
			if (remaining > 1) {
				// Steps down to the largest divisor of remaining that is at least 2; total 10
				// starts at 4 and settles on 2, while total 7 finds none and keeps 3.
				for (int divisor = result; divisor > 1; divisor--) {
					if (remaining % divisor == 0) {
						result = divisor;
						break;
					}
				}
			}
			return result;
		}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double RoundUp(double value) {
            return Math.Ceiling(value);
        }
	}
}
