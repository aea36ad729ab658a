/*
 * Public class with two static NoInlining methods that take no input and touch no state. The first
 * always returns true and the second always returns false.
 */
using System.Runtime.CompilerServices;
using MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE;
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	public class EKGPPFJMMADNMEKPBGOKBPDEBNKBCJDDHEFB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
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
