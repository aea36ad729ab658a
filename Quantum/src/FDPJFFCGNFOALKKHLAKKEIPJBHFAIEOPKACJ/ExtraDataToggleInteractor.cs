/*
 * Flips the first comma-separated field of an item's stored string between "0" and "1" when a
 * session uses the item in a room and passes that room's rights check. The four-argument handler
 * runs a fixed chain of guards in order: session, the session's player, item, room, then rights.
 * It then splits the string, flips the first field, rejoins it, writes it back and makes a final
 * call on the item. The other handlers do nothing. Small static helpers take object arguments and
 * cast them back to concrete types for each call.
 */
namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ {
	/// <summary>
	/// The default interactor (the item's interactor for every kind without one of its own): a use
	/// by a player with rights flips the item's state.
	/// </summary>
	internal partial class JHLHLELJADECJIOKADHBPAPELHNBNIAJFMAO : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights) {
			// Each failed guard returns without telling the player. The session check must come
			// first because every later step dereferences the session.
			if (session == null) {
				return;
			}
			// Ensures the player object exists before GetHabbo fetches it again below and calls
			// into it.
			if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null) {
				return;
			}
			if (item == null) {
				return;
			}
			// GetHabbo repeats the call checked above, and the cast result supplies the room that
			// the rights check needs.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo((object)session)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
			if (room == null) {
				return;
			}
			if (!CheckRights((object)room, (object)session)) {
				return;
			}
			// Only an exactly empty string gets a message sent back to the session; the guards
			// above all return silently.
			if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "") {
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Error: No hay extradata", 1);
				return;
			}
			// Only the first field changes: "0" becomes "1", and any other value, such as "1" or
			// "2", becomes "0". So "0,5,a" turns into "1,5,a" and "1,5,a" into "0,5,a". A string
			// with no comma is a single field, so "0" alone becomes "1".
			string[] values = item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Split(new char[]{','});
			values[0] = StringEquals((object)values[0], (object)"0") ? "1" : "0";
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)JoinStrings((object)",", (object)values);
			// Runs only after the rejoined string has been stored on the item.
			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JHLHLELJADECJIOKADHBPAPELHNBNIAJFMAO() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			edb((object)this);
		}
		/// <summary>
		/// The per-instance hook the constructor calls; the interactor holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void edb(object instance) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session) {
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CheckRights(object room, object session) {
			// The room alone decides the rights question, and a false result stops the toggle
			// before the string is touched.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right) {
			// Uses string ==, which compares by value, so a null left side compares unequal to "0"
			// instead of throwing.
			return (string)left == (string)right;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object separator, object values) {
			// The casts throw InvalidCastException if a caller passes anything other than a string
			// separator and a string array.
			return string.Join((string)separator, (string[])values);
		}
	}
}
