/*
 * Models a room box of kind TriggerWalkOnFurni that holds a room, its own item and a keyed set of
 * chosen items. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM fills that set from a packet by looking up
 * item ids through the room's item manager. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN fires only when
 * the item passed in is in the set. It then runs two groups of boxes that the room's component
 * returns for this box, stopping at the first that returns false and sending an event with each
 * passing box's item. The constructor must run first, since it creates the set the other methods
 * read.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Runtime.CompilerServices;
using System;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
	internal partial class CPCDFKICJIJAFMDOPBLNIJECGMIDLOIKNFEC : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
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
		/// Keyed by each item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value; created empty in the
		/// constructor and replaced only through FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
		private string _stringData;
		private bool _boolData;
		private string _itemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CPCDFKICJIJAFMDOPBLNIJECGMIDLOIKNFEC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// RunStartup goes before any field is set, and the set is assigned last, so the parse
			// and firing methods can read it without a null check.
			RunStartup();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(instance);
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// The leading int and string are read and dropped so the reader lands on the item
			// count.
			PopInt(packet);
			PopString(packet);
			// The set is emptied first, so each parse replaces the saved selection instead of
			// merging with it.
			if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
			{
				LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
			}
			// A count of zero or less skips the loop and leaves the set empty. For example, a
			// count of 3 followed by ids 10, 11 and 12 reads three more ints, and any id the
			// manager returns null for is skipped.
			int count = PopInt(packet);
			for (int i = 0; i < count; i++)
			{
				LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)GetItemManager(GetRoom())).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
				if (item != null)
				{
					// TryAdd keeps the first item stored under a key, so a repeated key leaves the
					// set unchanged.
					LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// Params must hold at least two entries, a player then an item; a shorter array or
			// entries of other types throw rather than return false.
			PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (player == null)
			{
				return false;
			}
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)Params[1];
			if (item == null)
			{
				return false;
			}
			// Only items held in the set fire the box; any other item returns false before any
			// other box runs.
			if (!LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().ContainsKey(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
			{
				return false;
			}
			// Every box in this first group must return true for the player. The first false ends
			// the call with false, and the finally block still disposes the enumerator.
			IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> enumerator = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this).GetEnumerator();
			try
			{
				while (MoveNext(enumerator))
				{
					AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA current = enumerator.Current;
					if (!current.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player))
					{
						return false;
					}
					// The event is sent with each box's own item right after it passes, so boxes
					// before a failing one have already sent theirs.
					NotifyEvent(GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF(), current.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeEnumerator(enumerator);
				}
			}
			ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> collection = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
			// When EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG returns a box, only that box runs, its
			// result is returned as is, and no event is sent for it.
			AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA randomEffect = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, collection);
			if (randomEffect != null)
			{
				return randomEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player);
			}
			// With no box picked, the whole group runs in order under the same stop-at-first-false
			// rule as the first group.
			IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> enumerator2 = collection.GetEnumerator();
			try
			{
				while (MoveNext(enumerator2))
				{
					AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA current2 = enumerator2.Current;
					if (!current2.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player))
					{
						return false;
					}
					NotifyEvent(GetWiredComponent(GetRoom()), current2.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
				}
			}
			finally
			{
				if (enumerator2 != null)
				{
					DisposeEnumerator(enumerator2);
				}
			}
			// True only when every box that ran returned true.
			return true;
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
		internal static void RunStartup()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopInt(object packet)
		{
			// Each of these helpers casts its object argument to the type it expects, so an
			// argument of another type throws InvalidCastException.
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PopString(object packet)
		{
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemManager(object instance)
		{
			// Returns the room's item manager, which the packet parse casts to
			// FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM before looking up ids.
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)instance).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void NotifyEvent(object wiredComponent, object item)
		{
			((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)wiredComponent).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWiredComponent(object instance)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)instance).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeEnumerator(object enumerator)
		{
			((IDisposable)enumerator).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return _instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
		{
			_instance = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return _item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
		{
			_item = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// A constant tag, the same for every instance, naming this box's kind.
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOnFurni;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return _setItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
		{
			_setItems = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return _stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
		{
			_stringData = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			// Constant flag; it returns true whatever the box holds.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			// Constant flag; it returns false whatever the box holds.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return _boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
		{
			_boolData = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return _itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
		{
			_itemsData = value;
		}
	}
}
