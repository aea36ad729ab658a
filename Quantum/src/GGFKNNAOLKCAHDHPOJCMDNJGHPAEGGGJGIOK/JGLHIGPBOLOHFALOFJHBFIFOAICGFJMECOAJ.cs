/*
 * Holds the state of one object tied to a room: the room and item passed to the constructor, an
 * int-keyed concurrent map of items created empty at construction, two strings and a flag, each
 * with a getter and setter. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM fills the first string by calling
 * PopInt twice on its argument and keeping only the second result.
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN later parses that string and compares it with a value taken
 * from a player, so it returns false until that string has been set. Several methods return fixed
 * values regardless of state.
 */
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
	internal partial class JGLHIGPBOLOHFALOFJHBFIFOAICGFJMECOAJ : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

		private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance;

		private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

		/// <summary>
		/// The constructor creates an empty map here, so it is non-null unless replaced with null
		/// through its setter.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;

		/// <summary>
		/// Holds the decimal text of an int. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN runs int.Parse on
		/// it when it is non-empty, so any other text set here must parse as an int.
		/// </summary>
		private string stringData;

		private bool boolData;

		private string itemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return this.instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
		{
			this.instance = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return this.item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
		{
			this.item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// Returns the same fixed enum value for every instance, ignoring all fields.
			return (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)63;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return this.setItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
		{
			this.setItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return this.stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
		{
			this.stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return this.boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
		{
			this.boolData = e;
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
			return this.itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
		{
			this.itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JGLHIGPBOLOHFALOFJHBFIFOAICGFJMECOAJ(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// This call comes before any field is set; the hook call after it does nothing.
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(instance);
			this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
			// Each instance gets its own empty concurrent map instead of sharing one.
			this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The first PopInt result is discarded. If the next two ints are 4 and 17, stringData
			// becomes "17".
			JGLHIGPBOLOHFALOFJHBFIFOAICGFJMECOAJ.eby(e);
			int num = JGLHIGPBOLOHFALOFJHBFIFOAICGFJMECOAJ.eby(e);
			this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(num.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// Returns false when there are no arguments, no stored number, or a null player.
			if (Params.Length == 0)
			{
				return false;
			}
			if (string.IsNullOrEmpty(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}
			// The first argument must be of the player type; any other type throws
			// InvalidCastException at this cast.
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (player == null)
			{
				return false;
			}
			// Stored "17" with a player value of 17 gives false, while 18 gives true.
			if (player.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == int.Parse(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int eby(object e)
		{
			// Casts e to the reader type, so any other type throws here; each call invokes PopInt
			// once.
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
		}
	}
}
