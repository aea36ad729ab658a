/*
 * Builds outgoing room packets: each class is a composer whose constructor hands a header to its
 * base and then writes fields in a fixed order. The fields are positional, so reordering, adding
 * or skipping a Write call shifts every later field. KJGPHJMGBEOPOINPLJBEMOCGAIMCOOOFEGFC and
 * PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF share the floor-item record through the inherited
 * WriteItem, while CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG writes just two integers. The rest write
 * room rights, the room event, the room look and slide data, and two classes declare no
 * constructor. Static helpers on several classes cast a boxed item or promotion back and return
 * one of the values the constructors write.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG {

	/// <summary>
	/// Inherits WriteItem, so this record and the update composer's record share one layout, and
	/// any change to WriteItem changes both packets.
	/// </summary>
	internal class KJGPHJMGBEOPOINPLJBEMOCGAIMCOOOFEGFC : CMGIIMGMFKGEFIPABEKEAJHBDEINFEEIKMBA {
		/// <summary>A floor item placed in the room: its record as the floor items list writes it, with the room owner's id, then the owner's name.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KJGPHJMGBEOPOINPLJBEMOCGAIMCOOOFEGFC(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, global::FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m) : base(global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.KJGPHJMGBEOPOINPLJBEMOCGAIMCOOOFEGFC) {
			// The owner id is passed as WriteItem's last argument, so it becomes the record's
			// final integer and the owner's name written next follows it directly.
			WriteItem(e, m.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG);
			WriteString(m.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC);
		}
		/// <summary>
		/// Makes one call to
		/// JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO
		/// and adds nothing of its own; the same body appears on several composers below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCore() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		/// <summary>
		/// Returns the same HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC result WriteItem reads; a non-null
		/// argument of another type throws InvalidCastException at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefinition(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
		}
		/// <summary>
		/// Returns the integer WriteItem writes third in the record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFirstInteger(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
		}
		/// <summary>
		/// Returns the integer WriteItem writes fourth in the record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSecondInteger(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
		}
		/// <summary>
		/// Returns the raw first double, before the conversion and two-decimal formatting WriteItem
		/// applies to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetFirstDouble(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
		}
		/// <summary>
		/// Applies the same conversion WriteItem uses on both doubles before formatting them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertNumber(double e) {
			return NBDMLLMNDMKMCKGAABLDPECKHHKPPJEAKKFC.ONDAPHBDOFICCFOEHKNNMKCPKGEKHHOLMHFB.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(e);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSecondDouble(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO();
		}
		/// <summary>
		/// The format is cast to string, so a non-string first argument throws; passing "{0:0.00}"
		/// with ConvertNumber's result reproduces the text WriteItem writes for the first double.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatValue(object e, object m) {
			return string.Format((string)e, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// Needs only the item's id, not its definition, because it writes no item record.
	/// </summary>
	internal class CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		/// <summary>A floor item taken out of the room: its id, then the id its callers hand over (the picker's, or -1).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m) : base(global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG) {
			// Both values are written as given; a caller's -1 goes out as a plain integer with no
			// check here.
			WriteInteger(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			WriteInteger(m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCore() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// The constructor is protected, so only derived composers create it, each passing its own
	/// header through to the base.
	/// </summary>
	internal class CMGIIMGMFKGEFIPABEKEAJHBDEINFEEIKMBA : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		/// <summary>For the single-item composers that write one record the way this one does.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CMGIIMGMFKGEFIPABEKEAJHBDEINFEEIKMBA(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN header) : base(header) {
		}
		/// <summary>
		/// Writes, in order: the id, the definition's FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI, two
		/// integers, PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, the first double as text, the second
		/// double as text or an empty string, an extra-data block, -1, the computed o, then m. The
		/// definition is cast to FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP unconditionally further down,
		/// so an item whose definition is another type throws after the earlier fields are already
		/// written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void WriteItem(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m) {
			WriteInteger(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			WriteInteger(e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI);
			WriteInteger(e.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD());
			WriteInteger(e.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
			WriteInteger(e.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI);
			// "{0:0.00}" keeps exactly two decimals and uses the current culture's separator: a
			// numeric result of 1.5 becomes "1.50", or "1,50" under a culture that uses a comma.
			WriteString(string.Format("{0:0.00}", NBDMLLMNDMKMCKGAABLDPECKHHKPPJEAKKFC.ONDAPHBDOFICCFOEHKNNMKCPKGEKHHOLMHFB.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(e.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF())));

			// Both flags must hold; because of &&, the cast here runs only when the first flag is
			// true.
			if (e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLJAFDJEFBFPMGMELPPCDFGHKHGDGKIJKMBC && ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetDefinition(e)).LJLCAPHCFKMGMBLAFKEKGBCKJIDININAKFIJ) {
				WriteString(string.Format("{0:0.00}", NBDMLLMNDMKMCKGAABLDPECKHHKPPJEAKKFC.ONDAPHBDOFICCFOEHKNNMKCPKGEKHHOLMHFB.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(e.GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO())));
			} else {
				// Writing an empty string instead of nothing keeps the record's field count the
				// same on both paths.
				WriteString("");
			}

			// A positive NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF takes the inline five-field block
			// (1, 256, the string, that value, FMPGCGBHGCOGNDBEIHPAIOKAJADMHBNKMJEH); 0 or a
			// negative value such as -3 takes the other branch.
			if (e.NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF > 0) {
				WriteInteger(1);
				WriteInteger(256);
				WriteString(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
				WriteInteger(e.NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF);
				WriteInteger(e.FMPGCGBHGCOGNDBEIHPAIOKAJADMHBNKMJEH);
			} else {
				// The composer itself is passed, so anything this call writes through it lands
				// between the fields above and the -1 below.
				FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE.PFKHKHOOAAFPFGFMHNLEIMIDCIINLEFAPMJL(e, this);
			}

			// Written on both branches, directly after the extra-data block.
			WriteInteger(-1);

			FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition = (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetDefinition(e);
			// Starts from the definition's APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO: 3 or 2 gives 1,
			// while 1, 0 or a negative gives 0.
			int o = definition.APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO > 1 ? 1 : 0;

			// Any of the listed type values overrides the count, so an
			// APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO of 3 with definition type 65 still writes 2;
			// the first three checks call HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC again, the last two
			// read the cast local.
			if (e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)174
				|| e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)180
				|| e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)181
				|| definition.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)65
				|| definition.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)165) {
				o = 2;
			}

			// o precedes m, so m is always the record's final integer.
			WriteInteger(o);
			WriteInteger(m);
		}
		/// <summary>
		/// Uses string.Concat's object overload, which treats null arguments as empty strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatValues(object e, object m, object o) {
			return string.Concat(e, m, o);
		}
		/// <summary>
		/// The argument must be a List&lt;string&gt;; any other non-null type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountEntries(object e) {
			return ((List<string>)e).Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
		/// <summary>
		/// Same bodies as the item helpers on the placement composer above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetFirstDouble(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatValue(object e, object m) {
			return string.Format((string)e, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefinition(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSecondDouble(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertNumber(double e) {
			return NBDMLLMNDMKMCKGAABLDPECKHHKPPJEAKKFC.ONDAPHBDOFICCFOEHKNNMKCPKGEKHHOLMHFB.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(e);
		}
		/// <summary>
		/// Boxed form of WriteItem's fallback call: e must be the item type and m a composer, or
		/// the casts throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyToPacket(object e, object m) {
			FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE.PFKHKHOOAAFPFGFMHNLEIMIDCIINLEFAPMJL((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e, (DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)m);
		}
	}

	/// <summary>
	/// Writes nothing beyond WriteItem, so unlike the placement composer its record ends at m with
	/// no name after it.
	/// </summary>
	internal class PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF : CMGIIMGMFKGEFIPABEKEAJHBDEINFEEIKMBA {
		/// <summary>A floor item changed in place: its record as the floor items list writes it, closed by the owner id its callers hand over.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m) : base(global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF) {
			WriteItem(e, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefinition(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFirstInteger(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetFirstDouble(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSecondDouble(object e) {
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertNumber(double e) {
			return NBDMLLMNDMKMCKGAABLDPECKHHKPPJEAKKFC.ONDAPHBDOFICCFOEHKNNMKCPKGEKHHOLMHFB.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(e);
		}
		/// <summary>
		/// Same body as the base class's ApplyToPacket.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyToPacket(object e, object m) {
			FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE.PFKHKHOOAAFPFGFMHNLEIMIDCIINLEFAPMJL((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e, (DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// Its header comes from a number cast to the header enum rather than from a named member, as
	/// does each header cast from a number below.
	/// </summary>
	internal class BCJACFLADJMGEPPCOHECAHCBFAKJEFGEAIGJ : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		/// <summary>The entering user's rights in the room (written from the room entry, which gives it the room's id and the rights check): the id, then the flag.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BCJACFLADJMGEPPCOHECAHCBFAKJEFGEAIGJ(int roomId, bool rights) : base((global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2524) {
			WriteInteger(roomId);
			// The flag goes through WriteBoolean, not WriteInteger.
			WriteBoolean(rights);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCore() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// The packet's length depends on the promotion: one integer without it, six fields with it.
	/// </summary>
	internal class NAEFEENJJDNKAHGHGNCMCHLALAGAGLBJNECD : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		/// <summary>
		/// The room's event (written from the room entry, which gives it the room and its promotion,
		/// and from the helper below, which reads the promotion's description): without a promotion
		/// -1 alone; with one the room's id, its owner's id and name, the room's caption, the
		/// promotion's description and when it started (a unix time).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NAEFEENJJDNKAHGHGNCMCHLALAGAGLBJNECD(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.RoomPromotion promotion) : base((global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2526) {
			// On this path room is never read, and the single -1 is the whole packet.
			if (promotion == null) {
				WriteInteger(-1);
				return;
			}
			WriteInteger(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			WriteInteger(room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG);
			WriteString(room.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC);
			WriteString(room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
			// The guard above ensures promotion is non-null here, so ResolveValue's cast succeeds.
			WriteString((string)ResolveValue(promotion));
			// The explicit (int) cast fixes this field at 32 bits; if
			// LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK returns a wider type, the default unchecked
			// context truncates rather than throws.
			WriteInteger((int)promotion.LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK());
		}
		/// <summary>
		/// A non-null argument that is not a RoomPromotion throws InvalidCastException at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object e) {
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.RoomPromotion)e).GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// Declares no constructor and writes no fields of its own; only the static helpers are
	/// defined.
	/// </summary>
	internal class FMKAHMEHOBHPLMKKCELJLBHPCEAAGKAAMGKJ : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCore() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// The three values are written in parameter order, the two thicknesses as integers and the
	/// flag as a boolean.
	/// </summary>
	internal class MDPJCDMOEDOCANOIMHHIIPEMGJCCPKCFNGPK : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		/// <summary>The room's look (written from its callers, the room entry and the entry data request): the wall thickness, the floor thickness, whether the walls are hidden.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MDPJCDMOEDOCANOIMHHIIPEMGJCCPKCFNGPK(int wallThickness, int floorThickness, bool hideWalls) : base((global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2525) {
			WriteInteger(wallThickness);
			WriteInteger(floorThickness);
			WriteBoolean(hideWalls);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCore() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// The heights go out as strings while the coordinates and ids go out as integers.
	/// </summary>
	internal class BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		/// <summary>
		/// The slide packet: an item or a user moved from one tile to another (a roller's id, or -1
		/// or 0 for none), its values written in the order its callers give them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(int oldX, int oldY, double oldZ, int newX, int newY, double newZ, int rollerId, int avatarId, int itemId) : base(global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD) {
			WriteInteger(oldX);
			WriteInteger(oldY);
			// double.ToString() uses the current culture and general format, unlike WriteItem's
			// fixed two decimals: 0.5 gives "0.5" and 1.0 gives "1".
			WriteString(oldZ.ToString());
			WriteInteger(newX);
			WriteInteger(newY);
			WriteString(newZ.ToString());
			// The three ids close the packet in this order, whichever of them the caller leaves as
			// -1 or 0.
			WriteInteger(rollerId);
			WriteInteger(avatarId);
			WriteInteger(itemId);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// Declares no constructor; besides the flag helpers it holds only the shared InvokeCore body.
	/// </summary>
	internal class NAOHAJKKLNMHBKHAEJMJJHKJHECGNPBGNFPC : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeCore() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

	/// <summary>
	/// Declares no constructor and only the two constant helpers.
	/// </summary>
	internal class MIJDLEBBFCPLGALFANHBFKGHHBOFLFDEHPPB : DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() {
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() {
			return false;
		}
	}

}
