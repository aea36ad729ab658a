/*
 * A message with an empty constructor plus static helpers. One forwards to JIKBKMK…, two read ints
 * from an object cast to LKNBHO…, and two return fixed answers.
 */
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;
using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
	public class AJPCJGJHPIHPMOGIENBLKPLNPCMCEDIKBBIF : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>The group purchase's reply: its caller passes nothing, so it carries only its header.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AJPCJGJHPIHPMOGIENBLKPLNPCMCEDIKBBIF() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.AJPCJGJHPIHPMOGIENBLKPLNPCMCEDIKBBIF)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		/// <summary>
		/// Returns BAFBMM…() of the cast object. A null argument passes the cast and then throws
		/// NullReferenceException, and any other type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e)
		{
			LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP source = (LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)e;
			return source.BAFBMMLCJJONEEIENIKNMNDKDBGIALGECNBN();
		}

		/// <summary>
		/// Uses the same cast as the overload above but returns JMAJNK…() instead, so the two give
		/// separate values from one LKNBHO….
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int htk(object e)
		{
			LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP source = (LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP)e;
			return source.JMAJNKFNFGDIILAKDADABBLGPFOBIALNDBHM();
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
