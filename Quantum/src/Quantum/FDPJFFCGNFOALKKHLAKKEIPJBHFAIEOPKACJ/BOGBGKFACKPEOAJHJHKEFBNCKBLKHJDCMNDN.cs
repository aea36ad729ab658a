/*
 * Runs a paid machine item: triggering it walks the user to the machine's use square, then charges
 * 20 diamonds, picks a "100" or "200" outcome into the item's string field, stores the user's id
 * on the item and schedules an update 5 or 3 cycles later. The item's integer field is the busy
 * marker: a value above 0 blocks other uses, and the reset method sets it to -1 with the string
 * back to "0". The static helpers below each cast an object argument to a concrete type and
 * forward one call, and the trigger reaches session, user, room and item members through them.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;

namespace Quantum.FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
	public class BOGBGKFACKPEOAJHJHKEFBNCKBLKHJDCMNDN : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
			item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
		{
			if (session == null)
			{
				return;
			}

			// A positive value is the user id stored by an earlier use (see the assignment after
			// the draw), so the machine stays locked until the reset method sets it back to -1.
			if (item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL > 0)
			{
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("La máquina se está usando.");
				return;
			}

			// Checked before walking, so a user who cannot pay is never moved; it also keeps the
			// later subtraction from going below zero, e.g. 20 becomes 0 and 19 is refused.
			if (GetDiamonds(GetHabbo(session)) < 20)
			{
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Necesitas minimo 20 diamantes");
				return;
			}

			// Finds the caller's avatar in the item's room by user id; null means the user is not
			// in that room, and the trigger does nothing.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUserByHabbo(((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetRoom(item)).GetRoomUserManager(), session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
			if (roomUser == null)
			{
				return;
			}

			// When the item's integer field is 0 the user must stand on the tile in front of the
			// item, otherwise on the point the item itself reports.
			Point target = (item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == 0) ? GetSquareInFront(item) : item.COCDDIGPPGDBNEIEOPGAOFIICFDKFEFPNFHF();
			if (GetUserCoordinate(roomUser) != target)
			{
				// The user is not in place yet, so they are sent walking and the item is recorded
				// on the avatar, and no diamonds are taken on this call; the charge happens only
				// on a call made while already standing on the target.
				MoveUserTo(roomUser, target);
				roomUser.DAHACCAJBFMPGIOBIJOOOPNFBCGMAIBOHKPA = item;
				return;
			}

			object habbo = GetHabbo(session);
			// Reads, subtracts and writes back through the helpers, e.g. a balance of 35 becomes
			// 15; the composer then carries the balance read again after the write.
			SetDiamonds(habbo, GetDiamonds(habbo) - 20);
			SendComposer(session, new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD(GetDiamonds(GetHabbo(session)), 0, 5));

			// The outcome is the first element of whatever the helper returns for a list of three
			// "200" and two "100" entries; the cast to object[] requires the helper to return an
			// array.
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)((object[])ShuffleOutcomes(new string[]
			{
				"200",
				"200",
				"100",
				"100",
				"200"
			}))[0];
			// Storing the user's id makes the field positive, which is what locks the machine for
			// the busy check above.
			item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = GetHabboId(GetHabbo(session));
			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
			// "100" schedules the next update 5 cycles ahead, and "200", the only other value, 3
			// cycles ahead.
			item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ((item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "100") ? 5 : 3, true);
			// Turns the avatar from its current x, y toward the item's coordinates.
			roomUser.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(roomUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, roomUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()), false, true);
		}

		/// <summary>
		/// Does nothing on update, so the outcome and occupant set by the trigger stay as they are
		/// until the reset method runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BOGBGKFACKPEOAJHJHKEFBNCKBLKHJDCMNDN()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session)
		{
			// Returns the user object behind the session; the trigger uses it for the diamond
			// balance and for the stored id.
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDiamonds(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).IJACMHBEIOONOGDFGHHFHBGNFDMDAFBEHJEM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoom(object item)
		{
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomUserByHabbo(object userManager, int habboId)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)userManager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetSquareInFront(object item)
		{
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetUserCoordinate(object roomUser)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)roomUser).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDiamonds(object habbo, int amount)
		{
			((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GKDHJHEHNBGLCIGABCJCGDLGJBPPHLBLCGNA(amount);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendComposer(object session, object composer)
		{
			((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ShuffleOutcomes(object outcomes)
		{
			// Passes the array straight to the item type's static helper; the trigger's cast on
			// the result assumes an array comes back.
			return FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.IGCPGGPKHHKEEHCIOBIFDAEIMJLACLLLBEHP((string[])outcomes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHabboId(object habbo)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveUserTo(object roomUser, Point target)
		{
			((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)roomUser).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(target);
		}
	}
}
