/*
 * Holds a static adapter that disposes an untyped argument, plus two flag methods that always
 * return true and false.
 */
using System;
using System.Runtime.CompilerServices;
using MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE;
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE
{
	internal class MLJAFDBNCBHGIBENMFGNMFCLDOCCPOOBIMBE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The argument must implement IDisposable: any other type throws InvalidCastException, and
		/// null throws NullReferenceException at the Dispose call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}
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
