/*
 * Provides static forwarding helpers for this partial class. Most take their target as object,
 * cast it to one concrete type and call a single member on it, returning that member's result
 * where there is one. Others wrap framework calls (Array, Math, Convert, List) or the pathfinding
 * rotation and random utilities. All helpers carry NoInlining, so the runtime keeps each one a
 * separate call. A wrong runtime type throws InvalidCastException, and a null target casts to null
 * and then throws NullReferenceException on the call. The nested sealed classes hold stored fields
 * and predicate or selector methods, and their constructors run a shared static call on
 * DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG;
using EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH;
using CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
	    /// <summary>
	    /// The overloads sharing this name differ only in parameter types. Here both objects are
	    /// cast and the int is passed through unchanged, so argument order matters when choosing an
	    /// overload.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, object arg, int value) {
		    ((BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD)target).OJCADMFNLHPELMMHEIGICHDGCJLMDGAIGOJA((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg, value);
		}
	    /// <summary>
	    /// Casts the target and the argument, then calls the member, which takes only the argument.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axb(object target, object arg) {
		    ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)target).JKIPBDPNLIPPGDBCJGBMPEHCCCEKGNHOFHPH((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg);
		}
	    /// <summary>
	    /// The getters on LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP (awa, awb, awc, awd, awe, awf, awg)
	    /// each return one member's result and add no logic of their own.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awa(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).PMGDGNDCEELKCDLLBJKDKFIHEGKLHHLDIFCN();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awb(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axc(object target, object arg) {
		    ((DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)target).JKECGEPNMICNMHAGODNDDPCCPFAMIHJNKCOC((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awc(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axd(object target, object arg) {
		    ((DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)target).IHBKKFMMKKBABMGHOMPJHAMFBPLBHLNPALLL((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axe(object target, object arg) {
		    ((BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ)target).PKOJAGLPBNKLDAMNDDLCIBMNFJFGEEMDKHKP((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg);
		}
	    /// <summary>
	    /// This overload takes no second object and forwards only the int, to a different member
	    /// than the three-argument form above.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, int value) {
		    ((BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD)target).NFCADMALHPLODPPDPPANJADGBDLKHKGPEBKM(value);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axi(object target, int value) {
		    ((INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF)target).CEAPGGEMEENLAAOEINCCJCCDILHLFKPPIKKF(value);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axj(object target, int value) {
		    ((DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)target).HHLAMBKGECLNKJCKKPNIFOFCCDOHEMHOMONF(value);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool awd(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).KJKDLHDBEHEJGIELPEPAIHGKMBHGNNDFFFNN();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awe(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB();
		}
	    /// <summary>
	    /// Forwards to RemoveItem with the cast argument and the typed value. Any check for whether
	    /// the item exists happens in RemoveItem, not here.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, object arg, IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP value) {
		    ((LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK)target).RemoveItem((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg, value);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axf(object target, object arg) {
		    ((DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)target).NIIENHBGNHONMADKLLOHDPEIJLJEIOBEKBLD((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awf(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}
	    /// <summary>
	    /// The int comes before the object here, which sets this overload apart from the (object,
	    /// object, int) form.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, int value, object arg) {
		    ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)target).JIJMMPKKBEHCMMNMOMADKMPJFEFOBIGELKIL(value, (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)arg);
		}
	    /// <summary>
	    /// Returns the last valid index of the given dimension, so for a new int[3,5] and dimension
	    /// 1 the result is 4. An empty dimension gives -1, and a dimension number outside the
	    /// array's rank throws IndexOutOfRangeException.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int axk(object array, int dimension) {
		    return ((Array)array).GetUpperBound(dimension);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool awg(object target) {
		    return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).PKHHEHELOBAFEHEIBOGFIAAMAGFIPIPOBHIA();
		}
	    /// <summary>
	    /// The list must really be a List of GridPoint, otherwise the cast throws.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int awh(object list) {
		    return ((System.Collections.Generic.List<Quantum.Pathfinding.GridPoint>)list).Count;
		}
	    /// <summary>
	    /// Removes every GridPoint. List.Clear keeps the existing capacity, so the list can be
	    /// refilled without reallocating.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void awi(object list) {
		    ((System.Collections.Generic.List<Quantum.Pathfinding.GridPoint>)list).Clear();
		}
	    /// <summary>
	    /// Passes the two grid points to Rotation.Calculate in the same order; swapping them
	    /// changes which point is treated as first.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(Quantum.Pathfinding.GridPoint first, Quantum.Pathfinding.GridPoint second) {
		    return Quantum.Pathfinding.Rotation.Calculate(first, second);
		}
	    /// <summary>
	    /// Forwards both bounds to RandomUtil.NextLocked in the order given and returns its result
	    /// unchanged.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int awy(int first, int second) {
		    return Quantum.Core.Util.RandomUtil.NextLocked(first, second);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awj(object target) {
		    return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)target).CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awk(object target) {
		    return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)target).GetClient();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awl(object target) {
		    return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)target).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int awm(object target) {
		    return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).GetId();
		}
	    /// <summary>
	    /// Casts the target itself, not an argument, and passes the int and the flag through.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, int value, bool flag) {
		    ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)target).ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(value, flag);
		}
	    /// <summary>
	    /// Convert.ToChar(int) accepts 0 through 65535, for example 65 gives 'A'. Negative values
	    /// or values above that range throw OverflowException.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static char AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int code) {
		    return Convert.ToChar(code);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awn(object target) {
		    return ((HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)target).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axg(object target, object text) {
		    ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)target).ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD((string)text);
		}
	    /// <summary>
	    /// Compares the two strings by value with the string inequality operator. Two nulls give
	    /// false and a single null gives true. A non-string object makes the cast throw.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool axh(object left, object right) {
		    return (string)left != (string)right;
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int awo(object target) {
		    return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)target).JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
		}
	    /// <summary>
	    /// Both flags are passed in the given order to the member on the cast target.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, bool firstFlag, bool secondFlag) {
		    ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)target).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(firstFlag, secondFlag);
		}
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int awp(object target) {
		    return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).CEFBLANKAGCBFFEAGFHIHGCBAEKDKCAMOCNE();
		}
	    /// <summary>
	    /// Passes the four ints unchanged to this class's OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI and
	    /// returns its bool.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool awz(int arg1, int arg2, int arg3, int arg4) {
			return OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(arg1, arg2, arg3, arg4);
		}
	    /// <summary>
	    /// Returns the absolute value, for example -7 gives 7. int.MinValue has no positive int
	    /// counterpart, so Math.Abs throws OverflowException for it.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int axl(int value) {
			return Math.Abs(value);
		}
	    /// <summary>
	    /// Counts the list's entries, null entries included.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int awq(object list) {
		    return ((System.Collections.Generic.List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>)list).Count;
		}
	    /// <summary>
	    /// Returns the square root, for example 9.0 gives 3.0. A negative input gives NaN rather
	    /// than an exception.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double value) {
			return Math.Sqrt(value);
		}
	    /// <summary>
	    /// Empties a List of int. The cast fails for any other element type.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void awr(object list) {
		    ((System.Collections.Generic.List<int>)list).Clear();
		}
	    /// <summary>
	    /// Counts the elements across all dimensions, so an int[3,5] gives 15, not 3.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static int aws(object array) {
			return ((Array)array).Length;
		}
	    /// <summary>
	    /// Resets elements index through index+length-1 to their default value; with index 2 and
	    /// length 3 that is elements 2, 3 and 4. A range that runs past the array throws.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void awx(object array, int index, int length) {
			Array.Clear((Array)array, index, length);
		}

	    /// <summary>
	    /// Serializable holder whose one shared instance lives in the static readonly field below.
	    /// It supplies an instance method that maps an item to a double.
	    /// </summary>
	    [Serializable]
	    private sealed class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK {
		    public static readonly JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL;
		    /// <summary>
		    /// Static delegate slot whose type matches MLLILDCAMBJMOPMNDNNLMKKDDCMMMKNPEJMA: an
		    /// item goes in and a double comes out.
		    /// </summary>
		    public static Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, double> CKONDFJBEOCMAKBKANBBPONGLNFGEHKHPLDD;

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    static JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK() {
		        // The shared setup call runs before the single instance is created, so it has
		        // already happened by the time the readonly field is filled.
		        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
		        NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL = new JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK();
		    }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK() { AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(); }
		    /// <summary>
		    /// Returns the item's own double value; a null item throws NullReferenceException.
		    /// </summary>
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal double MLLILDCAMBJMOPMNDNNLMKKDDCMMMKNPEJMA(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) { return item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() { return true; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() { return false; }
	    }

		/// <summary>
		/// Holds one item in a field that shares its type's name, which C# allows.
		/// </summary>
		private sealed class LCPNLBIJJHELEKPHNEMPJDGMALLNCILMHDPA {
		    public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public LCPNLBIJJHELEKPHNEMPJDGMALLNCILMHDPA() {
		        // The shared setup runs first, then the new instance is handed to the outer
		        // class's overload that takes a single object.
		        DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		        // The outer class's static overload is reachable without qualification because
		        // this class is nested inside it.
		        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
		    }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() { return true; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() { return false; }
	    }

		/// <summary>
		/// Stores one reference item and one LCPNLBIJJHELEKPHNEMPJDGMALLNCILMHDPA holder, and the
		/// predicate below compares against both.
		/// </summary>
		private sealed class GGFNKALPPAFNFFCBIECIFKPCNPMLAJKNECMD {
		    public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC;
		    public LCPNLBIJJHELEKPHNEMPJDGMALLNCILMHDPA HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN;
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public GGFNKALPPAFNFFCBIECIFKPCNPMLAJKNECMD() { AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(); }
		    /// <summary>
		    /// True only when the item's LNMB field equals the stored item's MBCOD field and its
		    /// LCHL field differs from the held item's. For example, matching ids with equal LCHL
		    /// values gives false. A null item or unset stored field throws.
		    /// </summary>
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal bool ENNICNDOBJDGJOGHLEFPMNCDIGOBBHCKMDAC(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) { return item.LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ == LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ && !(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == HLLGLJPDLPLAEICBKCEDPCNOGGMACINICMKN.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() { return true; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() { return false; }
	    }

		/// <summary>
		/// Stores one reference item and a predicate slot of the same shape as
		/// MMNPAIGJPHDAFIHJNMKDKFABBCFFHACKHGIN.
		/// </summary>
		private sealed class NEAKKONMFHCJOCFCMKEECKGEECHDLIIEDALO {
		    public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC;
		    public Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, bool> PCGEIBCPMFGMLKEBLKNMOACCGAJEMFAEBIFB;
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public NEAKKONMFHCJOCFCMKEECKGEECHDLIIEDALO() { AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(); AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this); }
		    /// <summary>
		    /// Returns false for a null item before any field is read. Otherwise it returns true
		    /// when the item's MBCOD value differs from the stored item's.
		    /// </summary>
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal bool MMNPAIGJPHDAFIHJNMKDKFABBCFFHACKHGIN(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item) { return item != null && !(item.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ == LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() { return true; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() { return false; }
	    }

		/// <summary>
		/// Same layout as the class above, but its predicate has no null guard.
		/// </summary>
		private sealed class HGAGFMEIEIJCOMCEBJANNAKKPPEMJFIBJAPL {
		    public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC;
		    public Func<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, bool> PCGEIBCPMFGMLKEBLKNMOACCGAJEMFAEBIFB;
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public HGAGFMEIEIJCOMCEBJANNAKKPPEMJFIBJAPL() { AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(); AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this); }
		    /// <summary>
		    /// True when the item's MBCOD value differs from the stored item's. Unlike the
		    /// null-checked version above, a null item throws NullReferenceException here.
		    /// </summary>
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal bool MGJIBEBBALOACMHHNPAIDAKEGIOMMDIAAKPM(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item) { return !(item.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ == LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() { DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() { return true; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() { return false; }
	    }

		private sealed partial class GFLPFPIEBHJLPLDBPGCNABGBINJOCLAPHFDK {
		    /// <summary>
		    /// These two ints and the double below are plain public fields with no behavior of
		    /// their own; callers set and read them directly.
		    /// </summary>
		    public int LGOPKOBDIGNBPHLJPDMMIGBFMANKKIGGKDEB;
		    public int DFOBPFCMBPIKNAFHPHPGLGJKHOHGIPGPJCHC;
		    public double MIOGEJMDGGHPIOODOBLELOHJEPBJMLAJOEOH;
	    }
	}
}
