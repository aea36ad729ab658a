/*
 * Implements the base type's item callbacks. Most of them do nothing. The two session-and-item
 * callbacks and the request callback have empty bodies. JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH
 * reaches the item's room through LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD and calls
 * BFHJEPPKGCPIFCJCBKGIAAADCGGFBCKDIADK on it. The constructor runs the static Initialize before
 * handing itself to ege. The remaining static members are small standalone helpers.
 */
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ {
    public partial class DHJLHLBIBEAGOEMHGPIMIFLBPOGGOHLNNMDN: MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC {

		/// <summary>
		/// Empty body, so neither argument is dereferenced and null session or item is accepted
		/// without error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		/// <summary>
		/// Also empty; session and item are left untouched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}

                /// <summary>
                /// Ignores all four arguments; unlike the matching handler in
                /// EEMAMNBOGDFICONELFDDLBJPNKMIBLFJGKJL, nothing is checked, moved or sent.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights) {
		}
		/// <summary>
		/// item must be non-null, and if LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD returns null the
		/// chained call throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
			item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().BFHJEPPKGCPIFCJCBKGIAAADCGGFBCKDIADK();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DHJLHLBIBEAGOEMHGPIMIFLBPOGGOHLNNMDN() {
			// Initialize runs on every construction, always before ege receives this instance.
			Initialize();
			ege(this);
		}
		/// <summary>
		/// The per-instance hook the constructor calls; the interactor needs nothing from it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ege(object instance) {
		}
		/// <summary>
		/// Makes the same room call as JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH, but from an untyped
		/// argument. A non-room object throws InvalidCastException, and null passes the cast and
		/// then throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunRoomAction(object room) {
			((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).BFHJEPPKGCPIFCJCBKGIAAADCGGFBCKDIADK();
		}
		/// <summary>
		/// Fixed results with no inputs or side effects.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnsTrue() {
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnsFalse() {
			return false;
		}
		/// <summary>
		/// Forwards to DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO
		/// with no arguments.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize() {
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
