/*
 * Keeps a set of room items chosen by a message and, when run, passes one randomly picked item and
 * a user found by name to the room's game map and user manager. The parse method reads a string
 * and a count-prefixed list of ids, resolves each id through the room's item manager and stores
 * the items in a concurrent dictionary. The run method needs that string to be set first, so it
 * returns false for any instance never parsed. Items that have left the item manager are pruned
 * from the set when they are picked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
	internal partial class BNBAOFMFLAMHFHDGHHAHHFOMEIBNPKKJPKEI : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Holds the chosen items, keyed by each item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value;
        /// created empty by the constructor and refilled by each parse.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        /// <summary>
        /// Null until parse stores it; run uses it as the user name to look up.
        /// </summary>
        private string _stringData;
        private bool _boolData;
        private string _itemsData;
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() => _instance;
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) { _instance = e; }
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => _item;
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) { _item = e; }
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.MKLKPCDKHKGLPDOBGEGNDMJDEENEJKAIFCGK;
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => _setItems;
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) { _setItems = e; }
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => _stringData;
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) { _stringData = e; }
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => _boolData;
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) { _boolData = e; }
        /// <summary>
        /// Both of these flags are constant false and ignore the stored bool.
        /// </summary>
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => false;
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => _itemsData;
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) { _itemsData = e; }
		public BNBAOFMFLAMHFHDGHHAHHFOMEIBNPKKJPKEI(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
		{
			Initialize();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
		}
		/// <summary>
		/// Reads in a fixed order (an int, a string, a count, then that many ids), so the message
		/// must be laid out the same way.
		/// </summary>
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The first int is read only to advance the reader; its value is discarded.
			e.PopInt();
			string m = (string)ReadString(e);
			// Clearing first makes each parse replace the whole selection rather than add to it.
			if (CountSetItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) > 0)
			{
				ClearSetItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH());
			}
			int count = ReadInt(e);
			for (int s = 0; s < count; s++)
			{
				// Ids the item manager cannot resolve give null and are skipped, so the set can
				// end up with fewer items than the count.
				LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF x = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetItem(GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), ReadInt(e));
				if (x != null)
				{
					// TryAdd keeps the first of any items that share a key, so duplicate ids
					// collapse into one entry.
					LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(x.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, x);
				}
			}
			// The string is stored only after the whole list was read.
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(m);
		}
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// The state object carries one Random so every sort key in this run comes from the
			// same generator.
			ShuffleState state = new ShuffleState();
			if (IsEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}
			BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetUserByName(GetUserManager(GetRoom()), NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN());
			if (user == null)
			{
				return false;
			}
			state.Random = new Random();
			List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> list = LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values.ToList<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			// Each item gets one random int as its sort key, which shuffles the list; for keys
			// A=70, B=12, C=40 the order becomes B, C, A and B is picked.
			list = list.OrderBy(new Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, int>(state.NextKey)).ToList<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			if (CountList(list) == 0)
			{
				return false;
			}
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = list.First<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			if (item == null)
			{
				return false;
			}
			// An item missing from the item manager's collection is dropped from the set for good,
			// and the next shuffled item is used without repeating this check.
			if (!((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)GetItemManager(GetRoom())).JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ().Contains(item))
			{
				// TryRemove overwrites item with the removed value.
				LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out item);
				if (list.Contains(item))
				{
					list.Remove(item);
				}
				// Returns false once pruning has emptied the set.
				if (CountSetItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) == 0)
				{
					return false;
				}
				if (CountList(list) == 0)
				{
					return false;
				}
				item = list.First<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
				if (item == null)
				{
					return false;
				}
			}
			// This null check comes after selection, so pruning still happens when the game map is
			// null and the run returns false.
			if (GetWiredHandler(GetRoom()) == null)
			{
				return false;
			}
			// The game map call comes before the user manager call.
			GetRoom().GetGameMap().GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI(user, item, true);
			GetRoom().GetRoomUserManager().DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, false, null);
			return true;
		}
		internal static void Initialize()
		{
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		/// <summary>
		/// Each helper below casts its object argument to the concrete type, so passing the wrong
		/// type throws InvalidCastException.
		/// </summary>
		internal static object ReadString(object e)
		{
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopString();
		}
		internal static int CountSetItems(object e)
		{
			return ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count;
		}
		internal static void ClearSetItems(object e)
		{
			((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Clear();
		}
		internal static int ReadInt(object e)
		{
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
		}
		internal static object GetItem(object e, int m)
		{
			return ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
		}
		internal static bool IsEmpty(object e)
		{
			return string.IsNullOrEmpty((string)e);
		}
		internal static object GetUserManager(object e)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
		}
		internal static object GetUserByName(object e, object m)
		{
			return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK((string)m);
		}
		internal static int CountList(object e)
		{
			return ((List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count;
		}
		internal static object GetItemManager(object e)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}
		/// <summary>
		/// Returns the room's game map, which run checks for null.
		/// </summary>
		internal static object GetWiredHandler(object e)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetGameMap();
		}
		
		/// <summary>
		/// Exists so the OrderBy key delegate can reach the Random created in run.
		/// </summary>
		private sealed class ShuffleState
		{
			public Random Random;
			public ShuffleState()
			{
				Initialize();
				BNBAOFMFLAMHFHDGHHAHHFOMEIBNPKKJPKEI.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			}
			/// <summary>
			/// The item argument is ignored; every call returns a fresh non-negative random int.
			/// </summary>
			internal int NextKey(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
			{
				return this.Random.Next();
			}
			internal static void Initialize()
			{
                DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			}
		}
	}
}
