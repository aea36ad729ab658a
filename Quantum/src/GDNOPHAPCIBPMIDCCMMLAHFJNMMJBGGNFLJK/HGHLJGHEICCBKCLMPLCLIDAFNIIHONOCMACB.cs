/*
 * Keeps a room, an owning item and a set of target items keyed by item id, and triggers the
 * interaction of each target once a requested run is due. The load method rebuilds the target set
 * from a packet and takes the delay from it. The execute method either runs at once when the delay
 * is zero or below, or marks a run as requested and resets the tick count to the delay. The run
 * method clears that request and visits every target, calling its interaction when the room's item
 * manager still answers true for its id and dropping it from the set otherwise.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
	internal partial class HGHLJGHEICCBKCLMPLCLIDAFNIIHONOCMACB : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

		
		/// <summary>
		/// Room whose item manager resolves ids at load time and is checked again on each run; a
		/// null room makes the run return false.
		/// </summary>
		private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;

		
		private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

		
		/// <summary>
		/// Target items keyed by their id property, so an id listed twice in the packet is stored
		/// only once.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items;

		
		private int tickCount;

		
		private string stringData;

		
		private bool boolData;

		
		/// <summary>
		/// Pending-run flag; the execute method sets it and the run method needs it set, clearing
		/// it before visiting targets.
		/// </summary>
		private bool requested;

		
		private string itemsData;

		
		/// <summary>
		/// Delay taken from the packet; zero or less makes the execute method run straight away.
		/// </summary>
		private int delay;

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
			// Always reports the same enum value, whatever the instance state.
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.BKEOFCFBKNEHLDJBFNLDBFEBFALHIFBJBLHK;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return items;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
		{
			items = e;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
		{
			return tickCount;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
		{
			tickCount = e;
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

		
		/// <summary>
		/// Both of these flags return false unconditionally and read no field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			return false;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			return false;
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
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
		{
			return delay;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
		{
			delay = e;
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
		{
			return requested;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
		{
			requested = e;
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
		public HGHLJGHEICCBKCLMPLCLIDAFNIIHONOCMACB(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
		{
			// Runs a static call on another type before any field of this instance is set.
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
			// Each instance starts with its own empty target set, a tick count of 0 and no pending
			// run.
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(0);
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// Clears first so that a reload replaces the targets instead of adding to them.
			LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
			// The leading int and string are read only to advance the packet and are discarded.
			e.PopInt();
			e.PopString();
			// Reads one id per count, each looked up through the room's item manager; ids that
			// resolve to null are skipped. A count of zero or below reads no ids.
			int count = e.PopInt();
			for (int i = 0; i < count; i++)
			{
				LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF x = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetItem(GetItemManager(GetRoom()), ReadInt(e));
				if (x != null)
				{
					LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(x.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, x);
				}
			}
			// The last int read is the delay, and it must follow the ids in the packet.
			int o = e.PopInt();
			OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// With no targets nothing happens and false is returned.
			if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count == 0)
			{
				return false;
			}
			// Zero or negative delay: the request is set and the run happens in the same call, so
			// its result is returned.
			if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
			{
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}
			// An earlier request is still pending, so the tick count is not reset again.
			if (EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return true;
			}
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
			// Starts the countdown from the delay, for example a delay of 3 sets the tick count to
			// 3, and true is returned.
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			return true;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
			// Both the room and a pending request are needed; without either, no target is
			// touched.
			if (GetRoom() == null)
			{
				return false;
			}
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return false;
			}
			// Clearing the request before the loop lets the next execute call set up a fresh
			// countdown.
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
			using (IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e = LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values.GetEnumerator())
			{
				// ConcurrentDictionary allows removal while its values are enumerated, so removing
				// inside this loop does not throw.
				while (MoveNext(e))
				{
					LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m = e.Current;
					if (m == null)
					{
						continue;
					}
					// The id check uses the room's current item manager, so a target can pass at
					// load time and fail here later.
					if (((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)GetItemManager(GetRoom())).NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(m.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
					{
						Interact(GetInteraction(m), m);
					}
					else
					{
						LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF o;
						// A target that fails the check is removed for good, and later runs skip
						// it.
						LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryRemove(m.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out o);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// These static helpers take object, cast it to the expected type and forward one call; a
		/// wrong type throws an InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		internal static object GetItemManager(object e)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		internal static int ReadInt(object e)
		{
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		internal static object GetItem(object e, int m)
		{
			return ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		internal static object GetInteraction(object e)
		{
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		internal static void Interact(object e, object m)
		{
			((MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC)e).JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		internal static bool MoveNext(object e)
		{
			return ((System.Collections.IEnumerator)e).MoveNext();
		}
	}
}
