/*
 * A wired effect that, when triggered by one of its selected room items, runs the conditions and
 * effects stacked with it. HandleSave rebuilds the item selection from a packet. Execute checks
 * the player, the item and an optional cooldown, then requires every condition to pass; a found
 * addon effect replaces the plain effect loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Wired;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Users;
using Quantum.Utilities;

namespace Quantum.HabboHotel.Items.Wired.Boxes.Effects
{
	internal class ExecuteWiredStacksBox : IWiredItem
	{
		private Room _instance;
		private Item _item;
		private ConcurrentDictionary<int, Item> _setItems;
		private string _stringData;
		private bool _boolData;
		private string _itemsData;
		/// <summary>
		/// Time from UnixTimestamp.GetNow before which cooldown-checked calls are refused.
		/// </summary>
		private long _cooldown;

		public Room Instance
		{
			get { return this._instance; }
			set { this._instance = value; }
		}

		public Item Item
		{
			get { return this._item; }
			set { this._item = value; }
		}

		public WiredBoxType Type
		{
			get { return WiredBoxType.EffectExecuteWiredStacks; }
		}

		public ConcurrentDictionary<int, Item> SetItems
		{
			get { return this._setItems; }
			set { this._setItems = value; }
		}

		public string StringData
		{
			get { return this._stringData; }
			set { this._stringData = value; }
		}

		public bool IsEffect
		{
			get { return true; }
		}

		public bool IsCondition
		{
			get { return false; }
		}

		public bool BoolData
		{
			get { return this._boolData; }
			set { this._boolData = value; }
		}

		public string ItemsData
		{
			get { return this._itemsData; }
			set { this._itemsData = value; }
		}

		public void HandleSave(ClientPacket Packet)
		{
			// The leading int and string are read only to move the reader to the item count.
			Packet.PopInt();
			Packet.PopString();

			if (this.SetItems.Count > 0)
			{
				this.SetItems.Clear();
			}

			int furniCount = Packet.PopInt();
			for (int i = 0; i < furniCount; i++)
			{
				// Ids not resolving to an item in this room are skipped, so the set can hold fewer
				// than furniCount items.
				Item selectedItem = this.Instance.GetRoomItemHandler().GetItem(Packet.PopInt());
				if (selectedItem != null)
				{
					this.SetItems.TryAdd(selectedItem.Id, selectedItem);
				}
			}
		}

		public bool Execute(params object[] Params)
		{
			Habbo player = (Habbo)Params[0];
			if (player == null)
			{
				return false;
			}

			Item item = (Item)Params[1];
			if (item == null)
			{
				return false;
			}

			if (!this.SetItems.ContainsKey(item.Id))
			{
				return false;
			}

			// When Params[2] is true the cooldown applies: a call accepted at time 100 refuses
			// further calls until 120.
			if ((bool)Params[2])
			{
				if (this._cooldown > UnixTimestamp.GetNow())
				{
					return false;
				}
				this._cooldown = UnixTimestamp.GetNow() + 20L;
			}

			// The first failing condition ends the stack; each passing one is reported through
			// OnEvent.
			foreach (IWiredItem condition in this.Instance.GetWired().GetConditions(this))
			{
				if (!condition.Execute(new object[] { player }))
				{
					return false;
				}
				this.Instance.GetWired().OnEvent(condition.Item);
			}

			ICollection<IWiredItem> effects = this.Instance.GetWired().GetEffects(this);
			IWiredItem addonEffect = this.Instance.GetWired().GetAddonEffect(this, effects);
			if (addonEffect != null)
			{
				// The addon's result is returned as is, and the ordinary effects are not run here.
				return addonEffect.Execute(new object[] { player });
			}

			foreach (IWiredItem effect in effects)
			{
				// A failing effect stops the rest, but effects before it have already run.
				if (!effect.Execute(new object[] { player }))
				{
					return false;
				}
				this.Instance.GetWired().OnEvent(effect.Item);
			}

			return true;
		}
	}
}
