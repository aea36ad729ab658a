/*
 * Implements a wired effect that, when fired, queues the firing user and then runs the wired
 * stacks under a chosen set of room items. Loading settings reads the selected item ids and a
 * delay from a packet into a concurrent dictionary. Firing adds the user to a locked queue. With a
 * delay of zero or less it runs at once; otherwise it raises the pending flag and reloads the tick
 * counter from the delay. The run clears pending, then drains the users queued at its start, and
 * for each user walks the selected items. For each item it calls the object the handler returns
 * for that stack, or else calls each effect in the stack directly. Small static helpers wrap the
 * casts these steps use.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
	internal partial class NHOPPKPNKANABIHCGHFDPCOMHBBCEIBNPHCC : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

		/// <summary>
		/// Source of room items, users and the wired handler; the run returns false while this is
		/// null.
		/// </summary>
		private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;

		private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

		/// <summary>
		/// Keyed by item id, so an id listed twice in the packet is stored once, because the second
		/// TryAdd fails.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> selectedItems;

		private string stringData;

		private bool boolData;

		private string itemsData;

		/// <summary>
		/// Raised by firing and cleared at the start of a run; the run does nothing while it is
		/// false.
		/// </summary>
		private bool pending;

		/// <summary>
		/// Reloaded from the delay whenever the delay is set and whenever a delayed fire arms the
		/// effect; nothing here counts it down.
		/// </summary>
		private int tickCount;

		private int delay;

		/// <summary>
		/// Holds the users, or null, waiting for the next run; every access here locks on this
		/// queue.
		/// </summary>
		private Queue queue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
		{
			room = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
		{
			item = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// Reports the execute-stacks type, which the run loop checks so it can skip effects of
			// this same kind.
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectExecuteWiredStacks;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return selectedItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
		{
			selectedItems = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
		{
			stringData = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
		{
			boolData = value;
		}

		/// <summary>
		/// Both flag getters here return a constant false, and no setting changes them.
		/// </summary>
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
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
		{
			itemsData = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
		{
			return delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int value)
		{
			// Setting the delay also resets the tick counter to the same value; for example, a
			// delay of 5 leaves tickCount at 5.
			int lhs = (delay = value);
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(lhs);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
		{
			return pending;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool value)
		{
			pending = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
		{
			return tickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int value)
		{
			tickCount = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NHOPPKPNKANABIHCGHFDPCOMHBBCEIBNPHCC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
			// The delay is still 0 here, so the tick counter starts at 0.
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			queue = new Queue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// The first int and string are read only to move past them. The rest of the packet is
			// a count, that many item ids, then the delay.
			packet.PopInt();
			packet.PopString();
			// Clears the old selection, so a reload replaces it rather than merging with it.
			if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
			{
				ClearItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH());
			}
			int num = ReadInt(packet);
			for (int i = 0; i < num; i++)
			{
				// Ids that are not found or that fail the validity check are dropped silently. For
				// example, ids 10, 99, 10 with 99 missing leave one entry, 10.
				LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetItem(GetRoomItems(GetRoom()), ReadInt(packet));
				if (selected != null && IsValidItem(selected))
				{
					LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
				}
			}
			// The final int becomes the delay, which also resets tickCount.
			OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(packet.PopInt());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
			if (GetRoom() == null)
			{
				return false;
			}
			// With no room or nothing pending, it returns false and leaves the queue untouched.
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return false;
			}
			// Pending is cleared before the work, so a fire that arrives after the lock is
			// released arms a later run.
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
			// Holds the position of the last stack processed. It starts at (-1,-1), which no item
			// at non-negative coordinates matches.
			Point point = new Point(-1, -1);
			lock (queue)
			{
				// The count is taken once, so there is one pass over the selected items per queued
				// user. An empty queue runs no stacks, yet the method still returns true.
				for (int i = 0, count = GetQueueCount(queue); i < count; i++)
				{
					DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = null;
					if (queue.Count > 0)
					{
						user = Dequeue(queue) as DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
						// A user who is in another room or whom the room's user manager cannot
						// find becomes null; the stacks still run, but with no user.
						if (user == null || GetUserRoomId(user) != GetRoom().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO || ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetUserManager(GetRoom())).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(user.GetId()) == null)
						{
							user = null;
						}
					}
					foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value in LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
					{
						AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA wiredItem;
						// Skips an item that is null, no longer found among the room items, or has
						// no wired item known to the handler. It also skips an item on the same
						// tile as the previous processed one, so two such items run that stack
						// once when they come one after the other in the enumeration.
						if (value == null || !GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(value.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO) || SamePoint(point, GetItemPosition(value)) || !((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredHandler(GetRoom())).FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(value.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out wiredItem))
						{
							continue;
						}
						ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredHandler(GetRoom())).OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(wiredItem);
						AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA trigger = ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredHandler(GetRoom())).EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(wiredItem, effects);
						// The position is updated only for items that pass the checks, and before
						// either branch runs.
						point = value.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
						if (trigger == null)
						{
							using (IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> enumerator = effects.GetEnumerator())
							{
								while (MoveNext(enumerator))
								{
									AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect = enumerator.Current;
									// Skips other execute-stacks effects, so this one does not set
									// off further stack runs from inside a stack. An effect that
									// returns true gets the handler call on its item.
									if (GetWiredType(effect) != HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectExecuteWiredStacks && effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[] { user }))
									{
										((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredHandler(GetRoom())).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetWiredItem(effect));
									}
								}
							}
							continue;
						}
						// Otherwise the whole stack is handed to the object the handler returned,
						// called with the same user.
						trigger.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[] { user });
					}
				}
			}
			// Returns true whenever pending was set, however many stacks actually ran.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = null;
			// The user stays null when there are no arguments or when the first argument is not a
			// user.
			if (Params.Length != 0)
			{
				user = Params[0] as DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
			}
			lock (queue)
			{
				// Queue.Contains compares with Equals, so the same user, or null, is queued at
				// most once between runs.
				if (!queue.Contains(user))
				{
					Enqueue(queue, user);
				}
			}
			// With a delay of zero or less, it arms the effect, runs at once and returns the run's
			// result.
			if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
			{
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}
			// When already armed, the user just waits for the pending run. The tick counter is not
			// reset, so repeated fires do not push the run back.
			if (EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return true;
			}
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
			// The first delayed fire loads the counter from the delay; for example, a delay of 3
			// gives tickCount 3.
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			return true;
		}

		/// <summary>
		/// Each helper below only casts its argument and forwards one call, so it throws
		/// InvalidCastException when handed an object of another type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearItems(object items)
		{
			((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)items).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(object packet)
		{
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomItems(object room)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object roomItems, int itemId)
		{
			return ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)roomItems).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsValidItem(object item)
		{
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Dequeue(object queue)
		{
			return ((Queue)queue).Dequeue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUserRoomId(object user)
		{
			return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserManager(object room)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetItemPosition(object item)
		{
			return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SamePoint(Point first, Point second)
		{
			// Point equality compares both X and Y.
			return first == second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWiredHandler(object room)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP GetWiredType(object wired)
		{
			return ((AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)wired).EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWiredItem(object wired)
		{
			return ((AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)wired).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetQueueCount(object queue)
		{
			return ((Queue)queue).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Enqueue(object queue, object value)
		{
			((Queue)queue).Enqueue(value);
		}
	}
}
