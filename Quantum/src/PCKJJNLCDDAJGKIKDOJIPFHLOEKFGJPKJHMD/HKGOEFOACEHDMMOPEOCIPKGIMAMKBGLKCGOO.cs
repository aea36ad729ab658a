/*
 * A message whose constructor sends only the header chosen by its DMAMAA… entry. It also has a
 * static method forwarding to JIKBKMK… and two that return fixed answers.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace PCKJJNLCDDAJGKIKDOJIPFHLOEKFGJPKJHMD
{
	internal class HKGOEFOACEHDMMOPEOCIPKGIMAMKBGLKCGOO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// The entry data's opening (written from its caller, GetRoomEntryDataEvent, which gives it
		/// nothing): its header alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HKGOEFOACEHDMMOPEOCIPKGIMAMKBGLKCGOO() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HKGOEFOACEHDMMOPEOCIPKGIMAMKBGLKCGOO)
		{
		}

		/// <summary>
		/// This class's constructor never calls this method, so building the message does not run
		/// JIKBKMK… through it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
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
