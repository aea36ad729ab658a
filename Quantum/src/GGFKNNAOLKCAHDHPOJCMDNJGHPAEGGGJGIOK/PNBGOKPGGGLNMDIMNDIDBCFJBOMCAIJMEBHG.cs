/*
 * Holds a room, an item, an item map, a stored string, a flag and a second string behind paired
 * getters and setters, and checks a room user against the stored string. The constructor sets the
 * room and item and gives the map a fresh empty dictionary. The packet-reading method stores one
 * integer from a message as text. The check method parses that text back and compares it with a
 * value on the room user whose id comes from its first argument.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
	internal partial class PNBGOKPGGGLNMDIMNDIDBCFJBOMCAIJMEBHG : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

		/// <summary>
		/// The check reaches the room user manager through this field, so it must be set first; the
		/// constructor does this.
		/// </summary>
		private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
		private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
		private string stringData;
		private bool boolData;
		private string itemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
		{
			room = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
		{
			item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// Every instance returns the same constant of this enum type, whatever its state.
			return (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)74;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return setItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
		{
			setItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
		{
			stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
		{
			boolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			// Constant result that reads no state.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			// Constant result that reads no state.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
		{
			itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PNBGOKPGGGLNMDIMNDIDBCFJBOMCAIJMEBHG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
		{
			// Runs before any field is assigned; it is static and touches no instance state.
			Initialize();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
			// An empty map is created here, so the map getter returns non-null until a setter
			// replaces it.
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The first integer is read and discarded, so the stored value is the second. For
			// example, a message holding 1 then 7 stores "7".
			PopInteger(e);
			int m = e.PopInt();
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(m.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// Returns false on no arguments, a blank stored string, a null first argument, an
			// unparsable string, no matching user, or an equal value; true only when the values
			// differ. With "7" stored, a user value of 3 gives true and 7 gives false.
			if (Params.Length == 0)
			{
				return false;
			}
			if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}
			// A wrong argument type throws on this cast, while null passes the cast and is caught
			// below.
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (habbo == null)
			{
				return false;
			}
			int handItem;
			// Text such as "abc" makes the check return false instead of throwing.
			if (!int.TryParse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out handItem))
			{
				return false;
			}
			// GetHabboId casts the argument again and calls GetId to get the lookup key.
			BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetHabboId(habbo));
			if (user == null)
			{
				return false;
			}
			if (user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI == handItem)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopInteger(object obj)
		{
			// Throws if the object is not the message type; the popped value is returned.
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)obj).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHabboId(object obj)
		{
			return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)obj).GetId();
		}
	}
}
