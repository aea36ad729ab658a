/*
 * Holds a room, an item and a range string, and reports whether a value read from the room falls
 * outside a stored minimum-to-maximum range. The packet reader stores the range as
 * "minimum;maximum", and the check later parses that text back into two integers and compares the
 * room's value against them. The constructor sets the room and the item and creates an empty
 * concurrent dictionary of items keyed by integer. The other data fields keep their defaults until
 * their setters change them.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
	internal partial class GIJBLPPEBLNBJAOHEJGHCNABHKFBEDALJBHF : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

		/// <summary>
		/// The constructor sets the room, and both range comparisons read their value from it, so a
		/// null room throws when the check gets that far.
		/// </summary>
		private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

		private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;

		/// <summary>
		/// Starts empty in the constructor, and a ConcurrentDictionary allows adds and removals
		/// from several threads without outside locking.
		/// </summary>
		private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;

		/// <summary>
		/// Range text in the form "minimum;maximum", for example "2;10"; null or empty means no
		/// range is set.
		/// </summary>
		private string _stringData;

		private bool _boolData;

		private string _itemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return _room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
		{
			_room = value;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return _item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
		{
			_item = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// Returns the same enum member whatever the instance state.
			return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.JGDJNLNPIOHONFLBBKLALJAKNPAHLBKCCFEJ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return _setItems;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
		{
			_setItems = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return _stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
		{
			_stringData = value;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return _boolData;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
		{
			_boolData = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			// Returns a constant result that no field affects.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return _itemsData;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
		{
			_itemsData = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GIJBLPPEBLNBJAOHEJGHCNABHKFBEDALJBHF(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// Runs the shared static setup before any field is assigned.
			Initialize();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
			// Each instance gets its own new dictionary, so instances never share an item set.
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// The first integer is read and dropped, and the next two reads give the minimum and
			// then the maximum, so this order must match the packet layout.
			ReadInteger(packet);
			int minimum = packet.PopInt();
			int maximum = ReadInteger(packet);
			// A minimum of 2 and a maximum of 10 are stored as "2;10", the format the range check
			// splits on ';'.
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string.Concat(minimum, ";", maximum));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// With no range stored, the check reports false instead of parsing.
			if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}
			// The text before the first ';' is the minimum, and int.Parse throws FormatException
			// if that part is not an integer.
			int minimum = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() != null ? int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(new char[1]
			{
				';'
			})[0]) : 1;
			// The second part is the maximum; text without ';' makes index 1 throw
			// IndexOutOfRangeException, and any text after a second ';' is ignored.
			int maximum = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() != null ? int.Parse(((string[])SplitString(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), new char[1]
			{
				';'
			}))[1]) : 50;
			// Returns true when the value is below the minimum or above the maximum, so both
			// bounds count as inside the range. With "2;10", a value of 1 gives true, 5 gives
			// false and 11 gives true.
			if (GetCount(GetRoom()) < minimum)
			{
				return true;
			}
			// Calls the same room method as GetCount, so the value is read twice and can differ
			// between the two reads if the room changes in between.
			if (GetRoom().DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO() > maximum)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInteger(object packet)
		{
			// Casts back to the packet type, and any other object throws InvalidCastException.
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object room)
		{
			// Any object that is not the room type throws InvalidCastException, and a null room
			// throws NullReferenceException at the call.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO();
		}
	}
}
