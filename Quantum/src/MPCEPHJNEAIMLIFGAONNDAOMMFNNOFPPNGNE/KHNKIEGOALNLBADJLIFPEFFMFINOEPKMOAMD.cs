/*
 * Gathers static adapters that each take an untyped argument, cast it to one concrete type and
 * return the result of a single call or operator, so callers reach those members through object
 * parameters. An argument of the wrong runtime type throws InvalidCastException at the cast. A
 * null argument throws NullReferenceException at the member call. The last two methods take no
 * input and return constant true and false.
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
	internal class KHNKIEGOALNLBADJLIFPEFFMFINOEPKMOAMD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object value)
		{
			// The argument must be a string, and white space is removed from both ends.
			return ((string)value).Trim();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF value)
		{
			// Unlike the other overloads this one is typed, so no cast happens and the value goes
			// straight to RoomStates.ToCode.
			return Quantum.Util.RoomStates.ToCode(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object left, object right)
		{
			// Both casts give strings, so == compares text and not references: two separate
			// strings with equal text give true, and two nulls also give true without throwing.
			return (string)left == (string)right;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpm(object source)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)source).KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int hpn(object source)
		{
			// hpn and hpo cast to the same type; hpn returns that object's id as an int.
			return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)source).GetId();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpo(object source)
		{
			return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)source).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpp(object source)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)source).KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpq(object source)
		{
			// The source must be a RoomPromotion, as it must for hpr and
			// hps.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.RoomPromotion)source).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpr(object source)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.RoomPromotion)source).GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int hps(object source)
		{
			// hps is the only RoomPromotion adapter that returns int rather than object, so its
			// result comes back unboxed.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.RoomPromotion)source).MNNDIIAHHJHBGONKNODBBPCIIKNLEKDMPCNL();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpt(object source)
		{
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)source).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hpu(object source)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)source).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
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
