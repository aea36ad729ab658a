/*
 * Holds a set of chosen room items plus three on/off flags, and checks whether those items agree
 * with one another in extra data, rotation and position. HandleSave reads the flags and item ids
 * from a client packet, replaces the stored set, and writes the flags into StringData. Execute
 * parses that string back and compares each set item still on the floor against every set item,
 * failing on the first mismatch in a flagged attribute.
 */
using System;
using System.Collections.Concurrent;

namespace WiredConditions
{
	internal class MatchStateAndPositionCondition : Wired.IWiredItem
	{
		private Rooms.Room _instance;
		private Items.Item _item;
		private ConcurrentDictionary<int, Items.Item> _setItems;
		private string _stringData;
		private bool _boolData;
		private string _itemsData;

		public Rooms.Room Instance
		{
			get{ return this._instance; }
			set{ this._instance = value; }
		}

		public Items.Item Item
		{
			get{ return this._item; }
			set{ this._item = value; }
		}

		public Wired.WiredBoxType Type
		{
			get { return Wired.WiredBoxType.ConditionMatchStateAndPosition; }
		}

		public bool IsTrigger
		{
			get
			{
				return false;
			}
		}

		public bool IsEffect
		{
			get
			{
				return false;
			}
		}

		public ConcurrentDictionary<int, Items.Item> SetItems
		{
			get
			{
				return this._setItems;
			}
			set
			{
				this._setItems = value;
			}
		}

		public string StringData
		{
			get{ return this._stringData; }
			set{ this._stringData = value; }
		}

		public bool BoolData
		{
			get{ return this._boolData; }
			set{ this._boolData = value; }
		}

		public string ItemsData
		{
			get{ return this._itemsData; }
			set{ this._itemsData = value; }
		}

		public void HandleSave(Communication.ClientPacket packet)
		{
			// Clearing first means the set holds only ids sent in this packet; ids that resolve to
			// no room item are dropped, and a repeated id keeps its first entry.
			if (this.SetItems.Count > 0)
			{
				this.SetItems.Clear();
			}

			// The first int and the later string are read only to advance the packet.
			packet.PopInt();
			int state = packet.PopInt();
			int direction = packet.PopInt();
			int placement = packet.PopInt();
			packet.PopString();
			int count = packet.PopInt();

			for (int i = 0; i < count; i++)
			{
				Items.Item selectedItem = (Items.Item)this.Instance.GetRoomItemHandler().GetItem(packet.PopInt());
				if (selectedItem != null)
				{
					this.SetItems.TryAdd(selectedItem.Id, selectedItem);
				}
			}

			// Flags 1, 0 and 1 give "1;0;1": state, direction, placement.
			this.StringData = string.Concat(new object[] { state, ";", direction, ";", placement });
		}

		public bool Execute(params object[] Params)
		{
			if (string.IsNullOrEmpty(this.StringData))
			{
				return false;
			}

			// With every flag off nothing would be compared, so the condition fails instead of
			// passing.
			if (this.StringData == "0;0;0")
			{
				return false;
			}

			if (this.SetItems.Count == 0)
			{
				return false;
			}

			foreach (Items.Item item in this.SetItems.Values)
			{
				// Only floor items serve as the reference, but the inner loop still compares
				// against every item in the set.
				if (item == null || !this.Instance.GetRoomItemHandler().GetFloor().Contains(item))
				{
					continue;
				}

				foreach (Items.Item other in this.SetItems.Values)
				{
					// Only a value of exactly 1 turns a check on.
					if (int.Parse(this.StringData.Split(new char[]
					{
						';'
					})[0]) == 1)
					{
						// Any exception during a comparison is swallowed and counts as a match.
						try
						{
							if (other.ExtraData != item.ExtraData)
							{
								return false;
							}
						}
						catch
						{
						}
					}

					if (int.Parse(this.StringData.Split(new char[]
					{
						';'
					})[1]) == 1)
					{
						try
						{
							if (other.Rotation != item.Rotation)
							{
								return false;
							}
						}
						catch
						{
						}
					}

					if (int.Parse(this.StringData.Split(new char[]
					{
						';'
					})[2]) == 1)
					{
						try
						{
							if (other.GetX() != item.GetX() || other.GetY() != item.GetY() || other.GetZ() != item.GetZ())
							{
								return false;
							}
						}
						catch
						{
						}
					}
				}
			}

			// Also reached when no set item is on the floor.
			return true;
		}
	}
}
