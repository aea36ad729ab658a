/*
 * Handles a use of an item by finding the room user that belongs to the session's player. It
 * resolves a room from the item, takes that room's user manager and asks it for the user whose id
 * matches the player's id. Only the four-argument handler acts; the other handlers and the
 * constructor hook are empty. Static helpers cast their object arguments back to concrete types
 * before each call.
 */
namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ {
	internal partial class RoomUserLookupInteractor : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights) {
			// Returns at once when either argument is null; past that point each lookup's result
			// is passed straight into the next call.
			if (session == null) {
				return;
			}
			if (item == null) {
				return;
			}
			// Arguments evaluate left to right. First, the result of the item's
			// LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() is cast to the room type inside
			// GetRoomUserManager. Next, GetHabbo's result is cast and its GetId() gives the id.
			// Last, GetRoomUserByHabbo looks that id up in the manager.
			GetRoomUserByHabbo(GetRoomUserManager((object)item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()), ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo((object)session)).GetId());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RoomUserLookupInteractor() {
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			eda((object)this);
		}
		/// <summary>
		/// The per-instance hook the constructor calls; the interactor needs nothing from it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void eda(object instance) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRoomUserManager(object room) {
			// The argument must be the room type; any other object makes the cast throw
			// InvalidCastException.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session) {
			// This is the same session call the toggle interactor's GetHabbo makes to reach the
			// player.
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRoomUserByHabbo(object userManager, int habboId) {
			// The int id goes straight to the manager's lookup, and userManager must be the user
			// manager type or the cast throws.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)userManager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId);
		}
	}
}
