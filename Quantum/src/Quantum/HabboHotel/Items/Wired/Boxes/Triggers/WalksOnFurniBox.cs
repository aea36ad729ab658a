/*
 * Wired trigger that fires when a player steps onto one of the furni chosen for it. Saving from
 * the editor fills SetItems from the packet. Execute checks the stepped-on item against that set
 * and can apply a cooldown. It then runs this box's conditions, followed by either one random
 * effect or every effect in order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Wired;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.Wired;
using Quantum.HabboHotel.Users;
using Quantum.Utilities;

namespace Quantum.HabboHotel.Items.Wired.Boxes.Triggers
{
	internal partial class WalksOnFurniBox : IWiredItem
	{
		/// <summary>
		/// Timestamp before which a cooldown-checked call is refused; the initial 0 lets the first
		/// call pass.
		/// </summary>
		private long Cooldown;

		public Room Instance { get; set; }

		public Item Item { get; set; }

		public WiredBoxType Type
		{
			get { return WiredBoxType.TriggerWalkOnFurni; }
		}

		public ConcurrentDictionary<int, Item> SetItems { get; set; }

		public string StringData { get; set; }

		public bool BoolData { get; set; }

		public bool IsTrigger
		{
			get { return true; }
		}

		public bool IsCondition
		{
			get { return false; }
		}

		public string ItemsData { get; set; }

		public WalksOnFurniBox(Room Instance, Item Item)
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
			InitializeBox(this);
			this.Instance = Instance;
			this.Item = Item;
			this.StringData = "";
			this.SetItems = new ConcurrentDictionary<int, Item>();
			this.Cooldown = 0L;
		}

		/// <summary>
		/// Skips the leading int and string, then rebuilds the selection from a count followed by
		/// that many item ids. Ids not found in the room are dropped, and re-saving replaces the
		/// selection rather than merging with it.
		/// </summary>
		public void HandleSave(ClientPacket Packet)
		{
			Packet.PopInt();
			Packet.PopString();

			if (this.SetItems.Count > 0)
			{
				this.SetItems.Clear();
			}

			int FurniCount = Packet.PopInt();
			for (int i = 0; i < FurniCount; i++)
			{
				Item SelectedItem = Instance.GetRoomItemHandler().GetItem(Convert.ToInt32(Packet.PopInt()));
				if (SelectedItem != null)
				{
					this.SetItems.TryAdd(SelectedItem.Id, SelectedItem);
				}
			}
		}

		private async void UpdateUserLater(RoomUser User)
		{
			await Task.Delay(500);

			if (User == null)
			{
				return;
			}

			if (User.Statuses["sit"] == "0")
			{
				User.UpdateNeeded = true;
			}
		}

		public bool Execute(params object[] Params)
		{
			Habbo Player = (Habbo)Params[0];
			if (Player == null)
			{
				return false;
			}

			Item Target = (Item)Params[1];
			if (Target == null)
			{
				return false;
			}

			if (!this.SetItems.ContainsKey(Target.Id))
			{
				return false;
			}

			if (((ItemData)Target.GetBaseItem()).ItemName == "garden_staringbush")
			{
				this.UpdateUserLater(null);
			}

			// When the third parameter is true, calls are rate-limited: one accepted at 1000 sets
			// Cooldown to 1020, so calls before 1020 return false.
			if ((bool)Params[2])
			{
				if (this.Cooldown > UnixTimestamp.GetNow())
				{
					return false;
				}

				this.Cooldown = UnixTimestamp.GetNow() + 20L;
			}

			// A failing condition stops the trigger before any effect runs; each passing condition
			// is reported through OnEvent.
			foreach (IWiredItem Condition in Instance.GetWired().GetConditions(this))
			{
				if (!Condition.Execute(new object[] { Player }))
				{
					return false;
				}

				if (Instance == null)
				{
					continue;
				}

				Instance.GetWired().OnEvent(Condition.Item);
			}

			ICollection<IWiredItem> Effects = Instance.GetWired().GetEffects(this);
			// If a random effect is picked, only its result is returned and the other effects are
			// skipped.
			IWiredItem RandomEffect = Instance.GetWired().GetRandomEffect(this, Effects);
			if (RandomEffect != null)
			{
				return RandomEffect.Execute(new object[] { Player });
			}

			// Effects run in collection order, and the first failure returns false without running
			// the later ones.
			foreach (IWiredItem Effect in Effects)
			{
				if (!Effect.Execute(new object[] { Player }))
				{
					return false;
				}

				Instance.GetWired().OnEvent(Effect.Item);
			}

			return true;
		}
	}
}
