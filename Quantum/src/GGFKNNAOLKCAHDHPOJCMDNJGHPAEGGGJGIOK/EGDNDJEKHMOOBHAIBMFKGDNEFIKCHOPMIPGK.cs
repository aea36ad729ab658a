/*
 * Keeps state that is set and read through paired getter and setter methods, and checks a player
 * against it. The packet-reading method stores an integer from a message as text in _stringData.
 * The check method parses that text back and compares it with a field on the player's room user,
 * who is found through the room held in _instance. The check returns false unless the room, the
 * stored text and the room user all exist and the text parses as an int.
 */
using System.Runtime.CompilerServices;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
	internal class EGDNDJEKHMOOBHAIBMFKGDNEFIKCHOPMIPGK : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
	{
		/// <summary>
		/// The room returned by GetRoom; the check fails while it is null.
		/// </summary>
		private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
		private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
		private System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
		private string _stringData;
		private bool _boolData;
		private string _itemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return this._instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
		{
			this._instance = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return this._item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
		{
			this._item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// The result does not depend on any field.
			return (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)75;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return this._setItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
		{
			this._setItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return this._stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
		{
			this._stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return this._boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
		{
			this._boolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return this._itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
		{
			this._itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The first integer in the message is read and thrown away, so the second one is what
			// gets stored; swapping the two reads would store the wrong value.
			ReadInt(e);
			int id = e.PopInt();
			// Stored as decimal text, which the check later parses with int.TryParse.
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(id.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// Params[0] must be the player; an empty array fails before any lookup.
			if (Params.Length == 0)
			{
				return false;
			}
			if (GetRoom() == null)
			{
				return false;
			}
			if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}
			// An element of another type throws InvalidCastException instead of returning false; a
			// null element passes the cast and is rejected just below.
			PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (player == null)
			{
				return false;
			}
			// The room user is looked up by the id that GetPlayerId reads from the player.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetPlayerId(player));
			if (user == null)
			{
				return false;
			}
			int team;
			// Text that is not a valid int, such as a value given straight to the setter, makes
			// the check fail.
			if (!int.TryParse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out team))
			{
				return false;
			}
			// Example: stored 2 with user value 1 gives true; stored 2 with user value 2 reaches
			// the last line and gives false; stored 0 with user value 0 gives true.
			if (team != (int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL)
			{
				return true;
			}
			return (int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunHook()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(object e)
		{
			// Casts the argument and pops one int from it; an argument of another type throws
			// InvalidCastException.
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPlayerId(object e)
		{
			// Casts the argument to the player type and returns its id; an argument of another
			// type throws InvalidCastException.
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
		}
	}
}
