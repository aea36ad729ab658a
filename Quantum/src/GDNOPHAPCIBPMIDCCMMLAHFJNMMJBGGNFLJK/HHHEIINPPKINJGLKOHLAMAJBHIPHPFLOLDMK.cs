/*
 * Holds a set of room items read from a message and, when fired, moves each of those items from
 * one enum value of its FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB field to another.
 * FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM fills the selection and the delay from the message.
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN is the trigger: with no delay it applies the change at
 * once, otherwise it raises the _requested flag and loads _tickCount with the delay.
 * FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD applies the change only while that flag is set, and clears
 * it, so each request is applied once.
 */
using GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK;
using System.Linq;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
	internal class HHHEIINPPKINJGLKOHLAMAJBHIPHPFLOLDMK : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
	{
		private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

		private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;

		/// <summary>
		/// Selected items keyed by their LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value, so the same
		/// key is stored only once.
		/// </summary>
		private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _selectedItems;

		/// <summary>
		/// Loaded with the delay both when the delay is set and when a delayed trigger is armed.
		/// </summary>
		private int _tickCount;

		private string _itemsData;

		private bool _boolData;

		/// <summary>
		/// Set by the trigger and cleared by the apply step; the apply step does nothing while it
		/// is false.
		/// </summary>
		private bool _requested;

		private string _stringData;

		private int _delay;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return _room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
		{
			_room = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return _item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
		{
			_item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.GGHIJLLPKGEFGMNPCBPCAOCCPACBHLMCMLOF;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return _selectedItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
		{
			_selectedItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
		{
			return _tickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
		{
			_tickCount = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return _itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
		{
			_itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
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
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return _boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
		{
			_boolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
		{
			return _delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
		{
			// Setting the delay also loads the tick count with the same value, so the two start
			// out equal.
			_delay = e;
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
		{
			return _requested;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
		{
			_requested = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return _stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
		{
			_stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The old selection is dropped first, so the message replaces it rather than adding to
			// it.
			LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
			// The leading int and string are read only to advance past them; their values are not
			// kept.
			e.PopInt();
			e.PopString();
			int count = e.PopInt();
			for (int i = 0; i < count; i++)
			{
				// Each id is looked up in the room's item set; ids that yield null are skipped, so
				// the selection can end up smaller than count.
				FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(e.PopInt());
				if (selected != null)
				{
					// TryAdd keeps the first entry when a key repeats, so a duplicate id in the
					// message is ignored.
					LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
				}
			}
			// The delay comes after the id list, so it must be read only once all count ids have
			// been read.
			int delay = e.PopInt();
			OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(delay);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// An empty selection makes the trigger fail with nothing changed.
			if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count == 0)
			{
				return false;
			}
			// A delay of zero or less fires at once: the flag is raised only so the apply step
			// passes its own check, and the trigger returns the apply step's result.
			if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
			{
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}
			// A trigger that arrives while a request is already pending neither resets the tick
			// count nor raises the flag again.
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
			// Without a room the items cannot be checked, so nothing is applied and the flag stays
			// set.
			if (GetRoom() == null)
			{
				return false;
			}
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return false;
			}
			// The flag is cleared before the loop, so a later call does nothing until the trigger
			// raises it again.
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
			foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
			{
				if (item == null)
				{
					continue;
				}
				// An item that is no longer in the room's collection is dropped from the
				// selection; ConcurrentDictionary allows removal while its values are being
				// enumerated.
				if (!GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ().Contains(item))
				{
					FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
					LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out removed);
					continue;
				}
				// Only items whose field holds KHKLOJEMHAKKFGHJCJOBPCLFFEEJLAJOTER are changed;
				// any other value is left as it is.
				if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.KHKLOJEMHAKKFGHJCJOBPCLFFEEJLAJOTER)
				{
					continue;
				}
				item.MKDLJFMMOJODAMCCCKBKJLDOMGKNINFCOIDB(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.JCOKCLOPDIJOBMCHGNAGDPLFIBGDCLHIAPP);
			}
			return true;
		}
	}
}
