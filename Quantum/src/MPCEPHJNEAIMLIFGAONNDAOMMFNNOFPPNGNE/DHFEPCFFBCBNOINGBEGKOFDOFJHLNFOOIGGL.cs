/*
 * Holds two parameterless static methods that carry NoInlining so the JIT keeps them as real
 * calls. One always returns true and the other always returns false; neither reads any input or
 * state.
 */
using System.Runtime.CompilerServices;
using MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE;
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	internal class DHFEPCFFBCBNOINGBEGKOFDOFJHLNFOOIGGL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}
	}
}
