/*
 * Holds only static helpers around entries and messages: one runs DGKP…JIK…, one returns the
 * entry's HEECG…() object, one passes an entry and a message on to MADJ…ODIB…, and two return
 * fixed true and false.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using Quantum.Pathfinding;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    internal class GKGIPLMBKIHANKGLCDBKKIHEHOKLNLAMCAKC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e)
		{
			// The argument must be an LOLB… entry; any other object throws InvalidCastException,
			// and null throws NullReferenceException.
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m)
		{
			MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE.ODIBHPNDEFEHADPPAPIHNAONHLBAEPHMMGMH((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e, (NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)m);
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
