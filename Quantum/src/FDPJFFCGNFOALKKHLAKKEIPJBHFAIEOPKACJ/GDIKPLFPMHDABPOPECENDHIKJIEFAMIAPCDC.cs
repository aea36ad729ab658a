/*
 * Cycles an item through numbered states when a session uses it, and leaves the item's other
 * events empty. The use handler resolves the session to a room user through the static helpers at
 * the bottom. Each helper takes `object` and casts it back to its concrete type. If the user fails
 * the coordinate check against the item, the user is passed to `MoveUserTo` and the item is stored
 * on the user. Otherwise the item's state string advances by one and wraps back to zero.
 */
using EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System.Runtime.CompilerServices;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
	internal partial class GDIKPLFPMHDABPOPECENDHIKJIEFAMIAPCDC : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
	{
		/// <summary>
		/// Does nothing for this item type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
		{
			// Without a session there is no user to look up, so the item is left unchanged.
			if (session == null)
			{
				return;
			}
			// The session's id selects the matching user from the user manager of the item's room.
			// A null result passes through the cast and is rejected below.
			BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUserByHabbo(item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager(), GetHabboId(GetHabbo(session)));
			if (user == null)
			{
				return;
			}
			// When the check on the item's X/Y and the user's two coordinates fails, the state is
			// never changed. The user is only moved to the item, and only while the user's flag is
			// false.
			if (!AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(GetItemX(item), GetItemY(item), user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
			{
				if (!user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
				{
					MoveUserTo(user, item);
					user.DAHACCAJBFMPGIOBIJOOOPNFBCGMAIBOHKPA = item;
				}
				return;
			}
			// The base item's count minus one is the highest state. A count of 4 gives states 0 to
			// 3, and a count of 1 or less leaves nothing to cycle.
			int maxState = ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetBaseItem(item)).APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO - 1;
			if (maxState <= 0)
			{
				return;
			}
			// This call, with the session, `cg`, 0 and an empty string, is made only on the path
			// that changes the state.
			ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.cg, 0, "");
			int current = 0;
			int next;
			// `TryParse` leaves `current` at 0 for an empty or non-numeric state, so such items
			// restart at 1.
			int.TryParse(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, out current);
			// With `maxState` 3: "0" or "-2" gives 1, "2" gives 3, and "3" or "7" wraps to 0.
			if (current <= 0)
			{
				next = 1;
			}
			else if (current < maxState)
			{
				next = current + 1;
			}
			else
			{
				next = 0;
			}
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = next.ToString();
			// The new string is stored first, then `UpdateState` hands the item to its
			// parameterless update method.
			UpdateState(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GDIKPLFPMHDABPOPECENDHIKJIEFAMIAPCDC()
		{
			// `Initialize` runs before `egr`, so the shared setup is done before the instance is
			// passed on.
			Initialize();
			egr(this);
		}
		/// <summary>
		/// The per-instance hook the constructor calls; the interactor needs nothing from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void egr(object instance)
		{
		}

		/// <summary>
		/// Because these helpers take and return `object`, a wrong argument type fails with
		/// `InvalidCastException` inside the helper, not at the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session)
		{
			return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHabboId(object habbo)
		{
			return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomUserByHabbo(object userManager, int habboId)
		{
			return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)userManager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemX(object item)
		{
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemY(object item)
		{
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseItem(object item)
		{
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateState(object item)
		{
			((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveUserTo(object user, object item)
		{
			((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).BAMMHJHMIHDJJIABHBDGKFHILFLJFFGIDBFD((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
