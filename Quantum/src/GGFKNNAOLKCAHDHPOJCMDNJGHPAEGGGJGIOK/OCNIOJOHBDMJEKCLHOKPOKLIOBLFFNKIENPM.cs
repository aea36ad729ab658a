/*
 * Holds the settings of one room element: a room reference, an item, a concurrent int-keyed item
 * map, a string, a flag and a second string, each behind a getter and setter pair. The parse
 * method fills only the string, reading it from a reader whose PopInt and PopString calls consume
 * values in order. The check method treats that string as a right name and takes the player as its
 * first parameter.
 */
using System.Collections.Concurrent;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
	internal class OCNIOJOHBDMJEKCLHOKPOKLIOBLFFNKIENPM : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
	{
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return this.room;
		}

		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
		{
			this.room = value;
		}

		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return this.item;
		}

		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
		{
			this.item = value;
		}

		public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// Constant type tag, the same for every instance regardless of state.
			return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.HIPADLIJAPMLAGENLIOKGPFDFMPCJGPODPGP;
		}

		/// <summary>
		/// Returns the stored map reference itself, so changes made by callers are seen by this
		/// object.
		/// </summary>
		public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return this.setItems;
		}

		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
		{
			this.setItems = value;
		}

		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return this.stringData;
		}

		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
		{
			this.stringData = value;
		}

		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return this.boolData;
		}

		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
		{
			this.boolData = value;
		}

		/// <summary>
		/// Fixed answer; no field affects it.
		/// </summary>
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			return false;
		}

		/// <summary>
		/// Fixed answer; no field affects it.
		/// </summary>
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			return true;
		}

		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return this.itemsData;
		}

		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
		{
			this.itemsData = value;
		}

		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The leading int is read and discarded so that the following string read starts at
			// the right position.
			e.PopInt();
			string badge = e.PopString();
			this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(badge);
		}

		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// With no arguments, or with the string never set or empty, the check is false.
			if (Params.Length == 0)
			{
				return false;
			}

			if (string.IsNullOrEmpty(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return false;
			}

			// The cast throws if the first argument is some other type.
			PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (player == null)
			{
				return false;
			}

			// True only when the player lacks the stored right. A player who holds it gets false.
			if (!player.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				return true;
			}

			return false;
		}

		private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;

		private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

		private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;

		private string stringData;

		private bool boolData;

		private string itemsData;
	}
}
