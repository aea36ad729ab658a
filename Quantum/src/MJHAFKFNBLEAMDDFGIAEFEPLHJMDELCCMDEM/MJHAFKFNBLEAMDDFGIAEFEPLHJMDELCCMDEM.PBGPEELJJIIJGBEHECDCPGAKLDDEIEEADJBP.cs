/*
 * Queries and resets an instance's keyed collection of AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
 * entries, and the rest of the class is a set of static one-line helpers that cast an object
 * argument and make a single call or operator on it. The query methods scan the collection's
 * Values in enumeration order and stop at the first match. FEEOHAKKJFIGNIHHMMPACHBJGBFAAPCPLODD
 * reads each entry's kind through the bmn helper, and DJONPOPJDJOMAKOOCHKAAGBAMGLBEDINDEMA empties
 * the collection and then calls bni on this instance. The static constructor sets up the logger
 * and a shared static value before the class is first used, and a nested sealed class holds a
 * single shared instance and some delegate fields.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM {
		public partial class PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GOHDFCEOPFMFLCIBLPLMEEFOOPDPFJODLDOJ() {
			// Returns true at the first entry whose kind is HORSE or MONSTERPLANT; the two checks
			// give the same result as one check with "or". An empty collection, or one with
			// neither kind, falls through to false.
			foreach (var pet in KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values) {
				if (pet.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.HORSE)
					return true;
				if (pet.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.MONSTERPLANT)
					continue;
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> OFOCDDDMMAMMKHFODEBGKHMLGNIIOKPKCHDM() {
			// Hands back the dictionary's own Values collection rather than a list copied here, so
			// the caller and this class see the same object.
			return KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FEEOHAKKJFIGNIHHMMPACHBJGBFAAPCPLODD(HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP e) {
			// Same scan as the search below, but it gets each entry's kind through the bmn helper
			// and only reports whether a match exists, not which entry it is.
			foreach (var pet in KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values)
				if (bmn(pet) == e)
					return true;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA KFFHACBGOBJPAPENIBOFICKJLKCBDOABAHPA(HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP e) {
			foreach (var p in KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Values) {
				// Null entries are skipped rather than read, so a null value in the collection
				// cannot stop the search.
				if (p == null)
					continue;
				if (p.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == e)
					return p;
			}
			// Returns null when the collection is empty or no non-null entry has kind e; callers
			// must check for null before using the result.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DJONPOPJDJOMAKOOCHKAAGBAMGLBEDINDEMA() {
			// Clearing comes first, then GC.SuppressFinalize(this) through bni, so the runtime
			// will not run a finalizer for this instance after the reset.
			KIHEKGDDKJDFMJDKMMGDBOCCLOJLNCHMFANB.Clear();
			bni(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP() {
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
			DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF = log4net.LogManager.GetLogger("MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP");
			DGBAHPAOHCEFOOPLCIKFKILFDKHBOCMCFJDH = 3;
		}
		/// <summary>
		/// This parameterless overload only forwards to the shared initializer; the static
		/// constructors here call it first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() 
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		/// <summary>
		/// The per-instance hook the closure class's constructor calls; it needs nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}
		/// <summary>
		/// Reads a setting by string key through the ServerSettings indexer; e must be a
		/// ServerSettings and m a string, or the casts throw InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m) {
			return ((Quantum.Core.ServerSettings)e)[((string)m)];
		}
		/// <summary>
		/// Local time, not UTC; it pairs with the DateTime subtraction helper to measure spans.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static System.DateTime bme() {
			return System.DateTime.Now;
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() {
			return false;
		}
		/// <summary>
		/// Each helper from here on casts its object argument to the named type and makes exactly
		/// one call on it, so a wrong argument type throws InvalidCastException at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bmg(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, int m) {
			((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bmh(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool bmi(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool bmj(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmk(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bml(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN();
		}
		/// <summary>
		/// Advances a non-generic enumerator; false means there is no current item left.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool bmm(object e) {
			return ((IEnumerator)e).MoveNext();
		}
		/// <summary>
		/// Returns e minus m, e.g. 10:05 minus 10:00 gives five minutes; if e is earlier than m the
		/// span is negative.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static System.TimeSpan AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(System.DateTime e, System.DateTime m) {
			return e - m;
		}
		/// <summary>
		/// The kind lookup that FEEOHAKKJFIGNIHHMMPACHBJGBFAAPCPLODD uses for each entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP bmn(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO();
		}
		/// <summary>
		/// Uses C# string +, which treats a null operand as empty, so null + "a" gives "a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bnj(object e, object m) {
			return (((string)e)+((string)m));
		}
		/// <summary>
		/// String == compares values ordinally and case-sensitively; two nulls compare equal, and
		/// null against any non-null string is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool bnk(object e, object m) {
			return (((string)e)==((string)m));
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bmo(object e) {
			((IDisposable)e).Dispose();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static System.Drawing.Point bmp(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
		}
		/// <summary>
		/// Point equality holds only when both X and Y match, e.g. (3,4) equals (3,4) but not
		/// (3,5).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(System.Drawing.Point e, System.Drawing.Point m) {
			return e == m;
		}
		/// <summary>
		/// Joins every element of an object array into one string; null elements add nothing, and a
		/// non-array argument fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmq(object e) {
			return string.Concat(((object[])e));
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmr(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bms(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmt(object e) {
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).GetClient();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmu(object e) {
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}
		/// <summary>
		/// Replaces every occurrence, not just the first: "a-b-c" with "-" to "+" gives "a+b+c".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m, object o) {
			return ((string)e).Replace(((string)m), ((string)o));
		}
		/// <summary>
		/// Ordinal, case-sensitive substring test, so "Abc" does not contain "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool bnl(object e, object m) {
			return ((string)e).Contains(((string)m));
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmf() {
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmv(object e) {
			return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bmw(object e) {
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)e).GetConnectionCount();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bmx(object e) {
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bmy(object e) {
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).EFGMOEGDHKDGGNIJAILGKJJDOJKCDLLEOIKD();
		}
		/// <summary>
		/// Count of a generic collection, such as the Values collection returned above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bmz(object e) {
			return ((ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>)e).Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, bool m) {
			((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bnm(object e, object m) {
			((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(((string)m));
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bnu(object e, bool m) {
			((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bnp(object e, int m) {
			((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)e).OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(m);
		}
		/// <summary>
		/// Removes all entries from a ConcurrentDictionary keyed by int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bna(object e) {
			((ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Clear();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bnq(object e, int m) {
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bnb(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bnc(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static double bnd(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
		}
		/// <summary>
		/// Concatenates three objects through their ToString; null arguments add nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bns(object e, object m, object o) {
			return string.Concat(e, m, o);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bnt(object e, object m, object o) {
			((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(((string)m), o);
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool bne(object e) {
			return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bnf(object e) {
			return ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).KFNPLFECDGFFFIKJLBNLGINBFMKOPNJMHCOO();
		}
		/// <summary>
		/// Reads a DataRow column by name; an unknown column name throws ArgumentException, and an
		/// empty database value comes back as DBNull.Value, not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bnn(object e, object m) {
			return ((System.Data.DataRow)e)[((string)m)];
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bng(object e) {
			return System.Convert.ToString(e);
		}
		/// <summary>
		/// Convert.ToInt32 on an object: a boxed "42" gives 42, null gives 0, and DBNull throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int bnh(object e) {
			return System.Convert.ToInt32(e);
		}
		/// <summary>
		/// Splits on any of the given characters: "a,b;c" with ',' and ';' gives three parts, and
		/// adjacent separators produce empty parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bno(object e, object m) {
			return ((string)e).Split(((System.Char[])m));
		}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object bnr(object e, int m) {
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).ILGPIICGENCMKLJBMFMFJJGPNONHADGCNEIA(m);
		}
		/// <summary>
		/// Tells the runtime not to call the object's finalizer;
		/// DJONPOPJDJOMAKOOCHKAAGBAMGLBEDINDEMA applies it to its own instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void bni(object e) {
			System.GC.SuppressFinalize(e);
		}
		[Serializable]
		private sealed partial class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK {
			/// <summary>
			/// The single shared instance, created once by the static constructor below and never
			/// reassigned, since it is readonly.
			/// </summary>
			public static readonly PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL;
			/// <summary>
			/// Delegate slot that maps an int-keyed pair to an int; it holds null until something
			/// assigns it.
			/// </summary>
			public static Func<KeyValuePair<int, AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA>, int> NCEOIOKACPDDOHBDEEFIHBMEBCDEIGECPNPJ;
			/// <summary>
			/// This slot and the next each map an entry to a double and start out null.
			/// </summary>
			public static Func<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, double> GBJBGGCMPKJIJGLKBKAAKDKFLMJJOGONFNLM;
			public static Func<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, double> IPALMLDOLHDAJPELBNMELBEEOFCHCOFDPJIJ;
			/// <summary>
			/// Maps an entry to a Guid; it also starts out null.
			/// </summary>
			public static Func<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, Guid> GDDAHCMDBOEIAOPNBCBHPKPBPLAPDLHEMLHP;
			/// <summary>
			/// Runs the shared initializer before creating the shared instance, so that init has
			/// already happened when the instance constructor runs.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)] static JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK() {
				AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
				NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL=new PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK();
			}
			/// <summary>
			/// Makes the external init call, then calls the object overload of the per-instance
			/// hook with this instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)] public JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK() {
				JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
				AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
			}
		}

	}
}
