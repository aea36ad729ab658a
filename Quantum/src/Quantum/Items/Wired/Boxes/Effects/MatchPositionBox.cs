/*
 * Restores selected room items to a saved configuration of state, rotation and position. The
 * packet handler replaces the selected items and stores three on/off flags as the string
 * "state;direction;position", followed by a delay. The trigger method either runs
 * FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD at once or, when a delay is set, arms the Requested flag
 * and loads TickCount with the delay. FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD runs only while
 * Requested is set and clears it first. It reads its targets from the items-data string, not from
 * the selected-items dictionary, and applies each enabled flag through SetState, SetRotation and
 * SetPosition.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using RoomUserManager = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using InteractionType = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
using ItemsStateUpdateComposer = DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.KCJDDEECJLMAFDJGCDGHPLFAMNBLDNNKLDDP;
using SlideObjectBundleComposer = DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD;

namespace Quantum.Items.Wired.Boxes.Effects
{
	internal class MatchPositionBox : EffectBoxBase
	{
		/// <summary>
		/// Passes the EffectMatchPosition box type to the base, the same value GetBoxType returns.
		/// </summary>
		public MatchPositionBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectMatchPosition)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Room GetInstance()
		{
			return this.GetRoom();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetInstance(Room e)
		{
			this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item GetItem()
		{
			return this.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetItem(Item e)
		{
			this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP GetBoxType()
		{
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectMatchPosition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, Item> GetSetItems()
		{
			return this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSetItems(ConcurrentDictionary<int, Item> e)
		{
			this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetStringData()
		{
			return this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStringData(string e)
		{
			this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetBoolData()
		{
			return this.PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBoolData(bool e)
		{
			this.HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(e);
		}

		/// <summary>
		/// The disabled and locked checks return false no matter what state the box holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetIsDisabled()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetIsLocked()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetDelay()
		{
			return this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDelay(int e)
		{
			this.OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetRequested()
		{
			return this.EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequested(bool e)
		{
			this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetTickCount()
		{
			return this.EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTickCount(int e)
		{
			this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetItemsData()
		{
			return this.BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetItemsData(string e)
		{
			this.JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
		{
			// Clears the old selection so the packet replaces it rather than adding to it.
			if (this.GetSetItems().Count > 0)
			{
				this.GetSetItems().Clear();
			}

			// Fields must be popped in this exact order. The first int and the later string are
			// read only to move past them.
			packet.PopInt();
			int state = packet.PopInt();
			int direction = packet.PopInt();
			int position = packet.PopInt();
			packet.PopString();
			int count = packet.PopInt();

			// Ids not found in the room are skipped, and TryAdd ignores a repeated id. So a count
			// of 3 with one id sent twice stores 2 items.
			for (int i = 0; i < count; i++)
			{
				Item item = this.GetInstance().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
				if (item == null)
				{
					continue;
				}

				this.GetSetItems().TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
			}

			// For example, state 1, direction 0 and position 1 are stored as "1;0;1". Execution
			// reads index 0 as state, 1 as rotation and 2 as position.
			this.SetStringData(state + ";" + direction + ";" + position);
			// The delay comes after the item id list, so it can only be read once every id has
			// been consumed.
			int delay = packet.PopInt();
			this.SetDelay(delay);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			if (string.IsNullOrEmpty(this.GetStringData()))
			{
				return false;
			}

			// "0;0;0" means all three flags are off, so there is nothing to apply. An empty
			// selection also stops the effect here.
			if (this.GetStringData() == "0;0;0" || this.GetSetItems().Count == 0)
			{
				return false;
			}

			// A delay of zero or less runs immediately. Requested must be set first, because the
			// execute method returns false without it.
			if (this.GetDelay() <= 0)
			{
				this.SetRequested(true);
				return this.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}

			// The box is armed only once. Repeated triggers while a run is pending do not reset
			// TickCount, and true is returned either way.
			if (!this.GetRequested())
			{
				this.SetRequested(true);
				this.SetTickCount(this.GetDelay());
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
			if (this.GetInstance() == null)
			{
				return false;
			}

			if (!this.GetRequested())
			{
				return false;
			}

			// Clearing the flag before the work means one request produces at most one run.
			this.SetRequested(false);
			List<Item> updatedItems = new List<Item>(0);
			string[] settings = this.GetStringData().Split(new char[]
			{
				';'
			});
			// Each entry is separated by ';' and has the form "id:x,y,z,rotation[,extra]".
			string[] entries = this.GetItemsData().Split(new char[]
			{
				';'
			});

			for (int i = 0; i < entries.Length; i++)
			{
				string entry = entries[i];
				if (string.IsNullOrWhiteSpace(entry))
				{
					continue;
				}

				// A limit of 2 splits only on the first colon. Entries with no colon are skipped.
				string[] parts = entry.Split(new char[]
				{
					':'
				}, 2);
				if (parts.Length < 2)
				{
					continue;
				}

				Item item = this.GetInstance().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(int.Parse(parts[0]));
				if (item == null)
				{
					continue;
				}

				string[] values = parts[1].Split(new char[]
				{
					','
				});

				// For example, entry "15:3,4,0.5,2,1" under "1;1;1" sets the state to "1", the
				// rotation to 2, and moves the item to (3,4,0.5). With fewer than five values, the
				// state defaults to "1".
				if (int.Parse(settings[0]) == 1)
				{
					if (this.SetState(item, values.Length > 4 ? values[4].ToString() : "1"))
					{
						updatedItems.Add(item);
					}
				}

				// The rotation is applied before the position. If only the rotation differed,
				// SetPosition then finds everything equal and returns early.
				if (int.Parse(settings[1]) == 1)
				{
					this.SetRotation(item, Convert.ToInt32(values[3]));
				}

				if (int.Parse(settings[2]) == 1)
				{
					this.SetPosition(item, Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), Convert.ToDouble(values[2]), Convert.ToInt32(values[3]));
				}
			}

			// Only items whose SetState returned true are sent, batched into one state-update
			// message to the room.
			if (updatedItems.Count > 0)
			{
				this.GetInstance().SendMessage(new ItemsStateUpdateComposer(updatedItems), false);
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SetState(Item item, string extraData)
		{
			// Extra data that is unchanged is a no-op and is not added to the batch.
			if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == extraData)
			{
				return false;
			}

			switch (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
			{
				// These interaction types are never changed by this effect.
				case InteractionType.Teleport:
				case InteractionType.VendingMachine:
				case InteractionType.CostumeHopper:
					return false;
				case InteractionType.Dice:
					// A die only accepts "0", and only when its current value is not "-1".
					if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "-1" || extraData != "0")
					{
						return false;
					}
					break;
				case InteractionType.BanzaiTimer:
				case InteractionType.FreezeTimer:
				case InteractionType.FootballTimer:
					// Timer types are flagged for update and have this field zeroed before their
					// new extra data is stored.
					item.UpdateNeeded = true;
					item.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
					break;
			}

			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = extraData;

			// A gate is passed to the game map after its data changes and is included in the
			// batch.
			if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == InteractionType.Gate)
			{
				this.GetInstance().GetGameMap().AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN(item);
				return true;
			}

			// All types other than DCNMNLJHEAPDMDOMAGJLNDBNABLBJCIBML are batched. That type
			// instead calls GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP itself and returns false, so it
			// is not batched.
			if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != InteractionType.DCNMNLJHEAPDMDOMAGJLNDBNABLBJCIBML)
			{
				return true;
			}

			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, true);
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SetRotation(Item item, int rotation)
		{
			// The result reports whether anything changed, but the caller ignores it.
			if (item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == rotation)
			{
				return false;
			}

			item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI = rotation;
			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, true);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPosition(Item item, int x, int y, double z, int rotation)
		{
			// Nothing is sent when coordinates, height and rotation already match.
			if (item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() == x && item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() == y && item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() == z && item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == rotation)
			{
				return;
			}

			// Users are gathered from the map before the move, so they are the ones at the item's
			// starting place.
			List<RoomUser> users = this.GetInstance().GetGameMap().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL(item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
			// The composer is built before the move so that it captures the old coordinates as the
			// starting point.
			SlideObjectBundleComposer composer = new SlideObjectBundleComposer(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(), x, y, z, 0, 0, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);

			// The slide message is sent only when the room's move call returns true. Users are
			// processed either way.
			if (this.GetInstance().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(item, x, y, z))
			{
				this.GetInstance().SendMessage(composer, false);
			}

			foreach (RoomUser user in users)
			{
				// The user manager is fetched and null-checked for each user. Each collected user
				// is passed with true.
				RoomUserManager userManager = this.GetInstance().GetRoomUserManager();
				if (userManager != null)
				{
					userManager.DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, true, null);
				}
			}
		}
	}
}
