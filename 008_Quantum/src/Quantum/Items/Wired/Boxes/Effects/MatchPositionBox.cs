using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Rooms.Engine;
using Quantum.Items;
using Quantum.Rooms;

namespace Quantum.Items.Wired.Boxes.Effects
{
	/// <summary>
	/// Wired effect that restores saved items to a stored state, rotation and position, either at
	/// once or after a delay counted down through IWiredCycle.
	/// </summary>
	internal class MatchPositionBox : IWiredItem, IWiredCycle
	{
		private int Delay;
		private Room Instance;
		private Item BoxItem;
		private ConcurrentDictionary<int, Item> SetItems;
		private string StringData;
		private bool BoolData;
		private bool Requested;
		private int TickCount;
		private string ItemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Room GetInstance()
		{
			return this.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetInstance(Room e)
		{
			this.Instance = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item GetItem()
		{
			return this.BoxItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetItem(Item e)
		{
			this.BoxItem = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WiredBoxType GetBoxType()
		{
			return WiredBoxType.EffectMatchPosition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, Item> GetSetItems()
		{
			return this.SetItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSetItems(ConcurrentDictionary<int, Item> e)
		{
			this.SetItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetStringData()
		{
			return this.StringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStringData(string e)
		{
			this.StringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetBoolData()
		{
			return this.BoolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBoolData(bool e)
		{
			this.BoolData = e;
		}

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
			return this.Delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDelay(int e)
		{
			this.Delay = e;
			// Changing the delay also restarts the countdown, so a newly saved delay takes effect
			// from its full value.
			this.SetTickCount(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetRequested()
		{
			return this.Requested;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRequested(bool e)
		{
			this.Requested = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetTickCount()
		{
			return this.TickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTickCount(int e)
		{
			this.TickCount = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetItemsData()
		{
			return this.ItemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetItemsData(string e)
		{
			this.ItemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HandleSave(ClientPacket packet)
		{
			// A save replaces the whole selection, never merges with the previous one.
			if (this.GetSetItems().Count > 0)
			{
				this.GetSetItems().Clear();
			}

			// Fields are read in the order the packet carries them; skipping a read would shift
			// every later value.
			packet.PopInt();
			int state = packet.PopInt();
			int direction = packet.PopInt();
			int position = packet.PopInt();
			packet.PopString();
			int count = packet.PopInt();

			for (int i = 0; i < count; i++)
			{
				// Ids that no longer resolve to a room item are dropped silently.
				Item item = this.GetInstance().GetRoomItemHandler().GetItem(packet.PopInt());
				if (item == null)
				{
					continue;
				}

				this.GetSetItems().TryAdd(item.Id, item);
			}

			// Each flag is 1 to restore that aspect, e.g. "1;0;1" restores state and position but
			// not rotation.
			this.SetStringData(state + ";" + direction + ";" + position);
			int delay = packet.PopInt();
			this.SetDelay(delay);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Execute(params object[] Params)
		{
			if (string.IsNullOrEmpty(this.GetStringData()))
			{
				return false;
			}

			// With all three flags off, or nothing selected, there is nothing to restore.
			if (this.GetStringData() == "0;0;0" || this.GetSetItems().Count == 0)
			{
				return false;
			}

			// A delay of zero or less runs the restore in this same call.
			if (this.GetDelay() <= 0)
			{
				this.SetRequested(true);
				return this.OnCycle();
			}

			// Further triggers while a restore is pending do not restart the countdown.
			if (!this.GetRequested())
			{
				this.SetRequested(true);
				this.SetTickCount(this.GetDelay());
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool OnCycle()
		{
			if (this.GetInstance() == null)
			{
				return false;
			}

			if (!this.GetRequested())
			{
				return false;
			}

			// Cleared first so that one request produces at most one restore.
			this.SetRequested(false);
			List<Item> updatedItems = new List<Item>(0);
			string[] settings = this.GetStringData().Split(new char[]
			{
				';'
			});
			// Entries look like "id:x,y,z,rotation,state", e.g. "12:3,4,0.5,2,1"; a malformed id
			// or number throws.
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

				string[] parts = entry.Split(new char[]
				{
					':'
				}, 2);
				if (parts.Length < 2)
				{
					continue;
				}

				Item item = this.GetInstance().GetRoomItemHandler().GetItem(int.Parse(parts[0]));
				if (item == null)
				{
					continue;
				}

				string[] values = parts[1].Split(new char[]
				{
					','
				});

				if (int.Parse(settings[0]) == 1)
				{
					// With only four values and no state, "1" is applied as the state.
					if (this.SetState(item, values.Length > 4 ? values[4].ToString() : "1"))
					{
						updatedItems.Add(item);
					}
				}

				if (int.Parse(settings[1]) == 1)
				{
					this.SetRotation(item, Convert.ToInt32(values[3]));
				}

				if (int.Parse(settings[2]) == 1)
				{
					this.SetPosition(item, Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), Convert.ToDouble(values[2]), Convert.ToInt32(values[3]));
				}
			}

			// Only state changes are batched here; rotation and position changes send their own
			// updates.
			if (updatedItems.Count > 0)
			{
				this.GetInstance().SendPacket(new ItemsStateUpdateComposer(updatedItems), false);
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SetState(Item item, string extraData)
		{
			// Returns true only when the caller should include the item in the batched state
			// update.
			if (item.ExtraData == extraData)
			{
				return false;
			}

			switch (item.GetBaseItem().InteractionType)
			{
				// These interaction types keep their own state and are never overwritten.
				case InteractionType.Teleport:
				case InteractionType.VendingMachine:
				case InteractionType.Hopper:
					return false;
				case InteractionType.Dice:
					// Dice are only reset to "0", and left alone while their data is "-1".
					if (item.ExtraData == "-1" || extraData != "0")
					{
						return false;
					}
					break;
				case InteractionType.BanzaiTimer:
				case InteractionType.FreezeTimer:
				case InteractionType.FootballTimer:
					// Timers are flagged so their next update starts from a zero counter.
					item.UpdateNeeded = true;
					item.UpdateCounter = 0;
					break;
			}

			item.ExtraData = extraData;

			if (item.GetBaseItem().InteractionType == InteractionType.Gate)
			{
				// The map is refreshed so tiles under the gate follow its new open or closed
				// state.
				this.GetInstance().GetGameMap().UpdateMapForItem(item);
				return true;
			}

			if (item.GetBaseItem().InteractionType != InteractionType.Switch)
			{
				return true;
			}

			// Switches push their own update here, so returning false avoids sending them twice.
			item.UpdateState(true, true);
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SetRotation(Item item, int rotation)
		{
			if (item.Rotation == rotation)
			{
				return false;
			}

			item.Rotation = rotation;
			item.UpdateState(true, true);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPosition(Item item, int x, int y, double z, int rotation)
		{
			// The rotation argument is only part of this no-change check; it is not applied below.
			if (item.GetX() == x && item.GetY() == y && item.GetZ() == z && item.Rotation == rotation)
			{
				return;
			}

			// Users and the slide start point are taken before the move, while the item still sits
			// at its old tile.
			List<RoomUser> users = this.GetInstance().GetGameMap().GetRoomUsers(item.GetCoordinate());
			SlideObjectBundleComposer composer = new SlideObjectBundleComposer(item.GetX(), item.GetY(), item.GetZ(), x, y, z, 0, 0, item.Id);

			if (this.GetInstance().GetRoomItemHandler().SetFloorItem(item, x, y, z))
			{
				// The slide is broadcast only if the item was actually placed.
				this.GetInstance().SendPacket(composer, false);
			}

			// Users who stood on the old tile are re-placed so their height matches the changed
			// map.
			foreach (RoomUser user in users)
			{
				RoomUserManager userManager = this.GetInstance().GetRoomUserManager();
				if (userManager != null)
				{
					userManager.UpdateUserPosition(user, user.GetCoordinate(), null);
				}
			}
		}
	}
}
