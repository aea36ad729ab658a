/*
 * Watches a set of selected room items and, on each call of the periodic method, finds room users
 * standing on any tile of those items. Once a user has been counted twelve times with every linked
 * condition holding, it runs the linked effects for that user. The constructor sets the room, the
 * owning item and an empty selection. The load method refills the selection from a message, and
 * the periodic method reads all of these. Setting the delay also sets the tick counter, and the
 * periodic method copies the delay back into the counter at its start. The static helpers cast
 * object arguments to the room, message, user and handler types, so passing the wrong type throws
 * InvalidCastException.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
	internal partial class CAGLGODGFGONEJLAMDIPFLCNKKKGLGKFIHAF : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
	{
		/// <summary>
		/// The per-instance hook the constructor calls; the box needs nothing from it.
		/// </summary>
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
		{
		}

		/// <summary>
		/// The room whose item lookup, user list and handler the load and periodic methods query;
		/// they dereference it without a null check.
		/// </summary>
		private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;

		private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

		/// <summary>
		/// Selected items keyed by each item's own id property, so adding the same item twice keeps
		/// only one entry.
		/// </summary>
		private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;

		private string stringData;

		private bool boolData;

		private string itemsData;

		private bool extraBoolData;

		/// <summary>
		/// Overwritten with the delay value both by the delay setter and at the start of the
		/// periodic method; nothing in this class counts it down.
		/// </summary>
		private int tickCount;

		private int delay;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return this.room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
		{
			this.room = e;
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
			// Returns a fixed kind value, the same for every instance.
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.HHDDJEFCBLEJELECKEJPFAKCFFPNAGIPJHNA;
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
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			return false;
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
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
		{
			return this.delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
		{
			this.delay = e;
			// Writing the delay also writes the tick counter, so the two start out equal.
			this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
		{
			return this.extraBoolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
		{
			this.extraBoolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
		{
			return this.tickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
		{
			this.tickCount = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAGLGODGFGONEJLAMDIPFLCNKKKGLGKFIHAF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// The hook is empty, so this call changes no state.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
			this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
			this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
			this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG("");
			// Each instance gets its own empty dictionary, so boxes never share a selection.
			this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
			// Goes through the delay setter, so both the delay and the tick counter start at 2.
			this.OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(2);
		}

		/// <summary>
		/// Reads the settings message in a fixed order: one int and one string that are skipped,
		/// then a count, then that many item ids. The selection is emptied first, so afterwards it
		/// holds only items named in this message. For example, a count of 2 with ids 10 and 11,
		/// where 11 is not in the room, leaves a selection of one item, because the lookup returns
		/// null for 11.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// Both values are popped and thrown away, which keeps the read position aligned for
			// the count and ids that follow.
			ReadInt((object)e);
			e.PopString();
			if (CountItems((object)this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) > 0)
			{
				ClearItems((object)this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH());
			}
			int num = e.PopInt();
			for (int i = 0; i < num; i++)
			{
				// The id is popped as the lookup argument, so each iteration consumes exactly one
				// int even when the item is missing.
				LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF x = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetItem(GetItemHandler((object)this.GetRoom()), ReadInt((object)e));
				if (x != null)
				{
					// TryAdd returns false and keeps the earlier entry if a looked-up item has a
					// key already present.
					this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(x.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, x);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
			// The counter is reset on every call, including when the selection is empty.
			this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			// With nothing selected, no users are examined and the call still reports success.
			if (this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count == 0)
			{
				return true;
			}
			// Effects and conditions are fetched once per call and shared by every item and user
			// checked below.
			ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = this.GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
			IEnumerable<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> conditions = ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredHandler((object)this.GetRoom())).GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this);
			// When this is non-null, it runs instead of walking the effects list.
			AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA singleEffect = ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredHandler((object)this.GetRoom())).EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF lolbnpnlficpanapkdemibfchkkpobodlef in this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
			{
				foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI boihfcpdgjahdipcmakfiobgbcnijpeghjei in ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetUserManager((object)this.GetRoom())).ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL())
				{
					// Skips users with no client, no object behind that client, or with the flag
					// set.
					if (boihfcpdgjahdipcmakfiobgbcnijpeghjei != null && GetClient((object)boihfcpdgjahdipcmakfiobgbcnijpeghjei) != null && GetHabbo(GetClient((object)boihfcpdgjahdipcmakfiobgbcnijpeghjei)) != null && !boihfcpdgjahdipcmakfiobgbcnijpeghjei.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
					{
						// Only the first matching tile of an item counts; the break below stops
						// the tile loop for this user and item.
						foreach (Point point in lolbnpnlficpanapkdemibfchkkpobodlef.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP())
						{
							Point point2 = boihfcpdgjahdipcmakfiobgbcnijpeghjei.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
							DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo((object)boihfcpdgjahdipcmakfiobgbcnijpeghjei.GetClient());
							if (SameTile(point, point2))
							{
								bool flag2 = true;
								// Each condition that passes has its owner item triggered before
								// the next one is checked, so conditions ahead of a failing one
								// have already triggered.
								foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in conditions)
								{
									if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[]
									{
										habbo
									}))
									{
										flag2 = false;
										break;
									}
									this.GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetOwnerItem((object)condition));
								}
								// A failing condition ends the tile check for this user on this
								// item without changing the counter; the user loop then moves on
								// to the next user.
								if (!flag2)
								{
									break;
								}
								BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI boihfcpdgjahdipcmakfiobgbcnijpeghjei2 = boihfcpdgjahdipcmakfiobgbcnijpeghjei;
								// The per-user counter rises by one for each selected item the
								// user stands on in a call, so a user on two selected items gains
								// two per call.
								int num = boihfcpdgjahdipcmakfiobgbcnijpeghjei2.PAADDFBBFGONPJBFGBEBJMNEODHPLDCLCCDD + 1;
								boihfcpdgjahdipcmakfiobgbcnijpeghjei2.PAADDFBBFGONPJBFGBEBJMNEODHPLDCLCCDD = num;
								// Example: a counter of 11 becomes 12, is reset to 0 and the
								// effects run; a counter of 5 becomes 6 and nothing runs.
								if (num >= 12)
								{
									boihfcpdgjahdipcmakfiobgbcnijpeghjei.PAADDFBBFGONPJBFGBEBJMNEODHPLDCLCCDD = 0;
									if (singleEffect == null)
									{
										// Effects run in order for this user; the first one that
										// returns false stops the rest, and each one that succeeds
										// has its owner item triggered.
										foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
										{
											if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[]
											{
												habbo
											}))
											{
												break;
											}
											TriggerItem(GetWiredHandler((object)this.GetRoom()), GetOwnerItem((object)effect));
										}
										break;
									}
									// The single effect's return value is ignored, and its owner
									// item is not triggered here.
									singleEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[]
									{
										habbo
									});
								}
								break;
							}
						}
					}
				}
			}
			// Always reports success, whether or not any effect ran.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(object e)
		{
			// Pops the next int from the message passed as an object.
			return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountItems(object e)
		{
			return ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearItems(object e)
		{
			((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemHandler(object e)
		{
			// Returns the room's item handler, which GetItem then uses to look up an item by id.
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object e, int m)
		{
			return ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWiredHandler(object e)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserManager(object e)
		{
			return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetClient(object e)
		{
			return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).GetClient();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object e)
		{
			return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SameTile(Point e, Point m)
		{
			// Point equality compares both X and Y, so only an exact tile match counts.
			return e == m;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwnerItem(object e)
		{
			// Gets the item that owns a condition or an effect, so that the item itself can be
			// triggered.
			return ((AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TriggerItem(object e, object m)
		{
			((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)e).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
		}
	}
}
