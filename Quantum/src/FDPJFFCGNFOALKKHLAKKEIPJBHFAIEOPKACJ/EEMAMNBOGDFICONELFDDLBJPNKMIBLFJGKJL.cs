/*
 * Handles a use request on an item that needs a user on each side of it. It first finds the
 * caller's user in the item's room and walks that user to the item if they are not touching it. It
 * then picks the two tiles flanking the item from PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI and
 * requires a user with a client on each tile, at least one of them matching the item's
 * AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ. On success it clears a flag on both users, records their
 * client ids on the item and sends each client the same kind of message. The other callbacks are
 * empty, and the static members are thin wrappers that cast object arguments to the room, session,
 * item, user-manager and user types.
 */
using System;
using System.Linq;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ {
    public class EEMAMNBOGDFICONELFDDLBJPNKMIBLFJGKJL: MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC {

		/// <summary>
		/// Empty; these calls change nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}

                /// <summary>
                /// Returns early without any message when the caller has no room user, has just
                /// been sent walking, or the item's data or facing value rules out use. The two
                /// whispered texts go only to the calling session.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights) {
			// user stays null when session is null, so the check below exits before session is
			// used again.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = null;
			System.Drawing.Point firstPoint;
			System.Drawing.Point secondPoint;
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI firstUser, secondUser;
			if (session != null) {
				// Looks up the caller by the id from
				// FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(); the null check after it covers a
				// lookup that finds no one.
				user = ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager()).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
			}
			if (user == null) {
				return;
			}
			// When OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI rejects the item tile against the user's
			// tile, the user is sent to EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME and this call ends,
			// so the item must be used again once there.
			if (!AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ)) {
				user.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(item.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
				return;
			}
			// Data longer than one character that contains the character with code 5 blocks use.
			// Null or single-character data skips the test, so Contains never runs on null.
			if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != null && item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Length > 1 && item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Contains(System.Convert.ToChar(5).ToString())) {
				return;
			}
			// Only values 2 and 4 are handled; any other returns silently. Example: an item at
			// (3,7) with value 2 checks (3,8) and (3,6); with value 4 it checks (2,7) and (4,7).
			switch ((int)(item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI)) {
			case 2:
				firstPoint = new System.Drawing.Point(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1);
				secondPoint = new System.Drawing.Point(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1);
				break;
			case 4:
				firstPoint = new System.Drawing.Point(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
				secondPoint = new System.Drawing.Point(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
				break;
			default:
				return;
			}
			// A null result for either tile is rejected by the next check, as is a user whose
			// GetClient() is null, so both clients can be messaged and read below.
			firstUser = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager()).LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(firstPoint.X, firstPoint.Y);
			secondUser = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager()).LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(secondPoint.X, secondPoint.Y);
			if (firstUser == null || secondUser == null || firstUser.GetClient() == null || secondUser.GetClient() == null) {
				session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("La soledad te ataca. No hay nadie para usar este candado.");
				return;
			}
			// Refuses only when neither user's HBEBDOBLIDOACLLHCIGLIOMAOKJOGPCCLGIO equals the
			// item's AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ; one match on either tile is enough.
			if (firstUser.HBEBDOBLIDOACLLHCIGLIOMAOKJOGPCCLGIO != item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ && secondUser.HBEBDOBLIDOACLLHCIGLIOMAOKJOGPCCLGIO != item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ) {
				session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("¡Sólo puedes usar esto con el dueño del Furni!");
				return;
			}
			// firstUser's id always goes to GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL and secondUser's
			// to MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO, so the facing case decides which tile fills
			// which slot.
			firstUser.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
			secondUser.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
			item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = firstUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
			item.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = secondUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
			// Each client gets its own message instance carrying the item's
			// LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO; the caller is messaged only if standing on one
			// of the two tiles.
			firstUser.GetClient().SendMessage(new IJMMALLAPDIHAPBPFCNIOJOFFLIHGHDAHDIL(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
			secondUser.GetClient().SendMessage(new IJMMALLAPDIHAPBPFCNIOJOFFLIHGHDAHDIL(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
		}
		/// <summary>
		/// Does nothing with the item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EEMAMNBOGDFICONELFDDLBJPNKMIBLFJGKJL() {
			// Runs the static Initialize on each construction; unlike
			// DHJLHLBIBEAGOEMHGPIMIFLBPOGGOHLNNMDN, no per-instance hook follows.
			Initialize();
		}
		/// <summary>
		/// A non-room argument throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetUserManager(object room) {
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
		}
		/// <summary>
		/// Returns the object whose GetId() the handler uses to find the caller's room user.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSessionHabbo(object session) {
			return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}
		/// <summary>
		/// Paired with GetItemY, these give the item tile the handler offsets by one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetItemX(object item) {
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
		}
		/// <summary>
		/// Same test the handler applies directly, with the item tile first and the user tile
		/// second.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool TilesTouching(int firstX, int firstY, int secondX, int secondY) {
			return AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(firstX, firstY, secondX, secondY);
		}
		/// <summary>
		/// Null text throws NullReferenceException, whereas the handler checks for null before
		/// reading Length.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetLength(object text) {
			return ((String)text).Length;
		}
		/// <summary>
		/// Convert.ToChar(int) throws OverflowException outside 0 to 65535; the handler makes the
		/// same conversion for 5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static char ToChar(int value) {
			return System.Convert.ToChar(value);
		}
		/// <summary>
		/// String.Contains(string) is an ordinal, case-sensitive test, and a null value throws
		/// ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ContainsText(object text, object value) {
			return ((String)text).Contains((String)value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetItemY(object item) {
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetItemRoom(object item) {
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
		}
		/// <summary>
		/// Returns the occupant lookup as object, so callers cast it back as the handler does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetUserAt(object userManager, int x, int y) {
			return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)userManager).LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(x, y);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetUserClient(object user) {
			return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).GetClient();
		}
		/// <summary>
		/// Uses the same MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO call the handler uses for its two
		/// refusal texts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Whisper(object session, object message) {
			((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO((String)message);
		}
		/// <summary>
		/// This is the point the handler walks a user to when the user is too far from the item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Point GetItemCoordinate(object item) {
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void MoveUserTo(object user, System.Drawing.Point target) {
			((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(target);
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
		/// Shared static setup, called by the constructor on each construction.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize() {
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
