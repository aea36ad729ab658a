/*
 * Runs a toggle-style item whose string field holds "-1" while running and "0" while idle. A
 * trigger from a user whom the static position check accepts starts it: the field becomes "-1",
 * the item state is pushed, an update is queued 3 cycles out and a value from the avatar is stored
 * on the item. Each update then sets "-1" again and queues another update 4 cycles later, so the
 * item keeps cycling. The two reset methods only return a running item to "0".
 */
using System.Runtime.CompilerServices;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;

namespace Quantum.FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
	public partial class GPIHLGADEELJHJIFEMNNNJELEGBGKNBHNFPE : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// A value left at "-1" from a previous run is cleared to idle and pushed through the
			// item's call with true.
			if (StringEquals(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "-1"))
			{
				item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
				item.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// Same reset without the extra call; any value other than "-1" is left untouched.
			if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "-1")
			{
				item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
		{
			if (session == null)
			{
				return;
			}

			// Null means the caller's avatar is not in the item's room.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUserByHabbo(((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetRoom(item)).GetRoomUserManager(), session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
			if (roomUser == null)
			{
				return;
			}

			// The static check receives the item's x, y and the avatar's x, y; when it returns
			// false the trigger is ignored.
			if (!FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), roomUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, roomUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
			{
				return;
			}

			// A running item ignores further triggers, so the request -1 branch below only acts on
			// an item that is not running.
			if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "-1")
			{
				return;
			}

			// A request of -1 forces idle, e.g. a field of "0" is written as "0" again and the
			// item state is pushed through the parameterless overload.
			if (request == -1)
			{
				item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
				item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
				return;
			}

			// The field is set before the state push so the pushed state already reads "-1", and
			// only then is the first update scheduled.
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "-1";
			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
			RequestUpdate(item, 3, true);
			// Copies a value from the avatar into the same integer field that the other interactor
			// uses for its occupant id.
			item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// Each update rewrites "-1" and queues the next update 4 cycles later, so once started
			// the item keeps updating; nothing in this method ends the loop.
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "-1";
			UpdateItemState(item, false, true);
			RequestUpdate(item, 4, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GPIHLGADEELJHJIFEMNNNJELEGBGKNBHNFPE()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// Passes the new instance to the hook after the static call.
			eeq(this);
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the interactor needs nothing from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void eeq(object instance)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			// Both arguments are cast to string, so a non-string argument throws; == compares by
			// value, and two nulls compare equal.
			return (string)left == (string)right;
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
		internal static void RequestUpdate(object item, int cycles, bool setUpdate)
		{
			((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(cycles, setUpdate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateItemState(object item, bool inDatabase, bool inRoom)
		{
			((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(inDatabase, inRoom);
		}
	}
}
