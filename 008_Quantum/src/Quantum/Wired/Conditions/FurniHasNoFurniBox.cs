using Quantum.Communication;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Wired;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quantum.Wired.Conditions
{
	internal class FurniHasNoFurniBox : IWiredItem
	{
		private Room room;

		private Item item;

		private ConcurrentDictionary<int, Item> selectedItems;

		private string stringData;

		private bool boolData;

		private string itemsData;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Room GetRoom()
		{
			return room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRoom(Room e)
		{
			room = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Item GetItem()
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetItem(Item e)
		{
			item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public WiredBoxType GetWiredType()
		{
			return WiredBoxType.ConditionFurniHasNoFurni;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ConcurrentDictionary<int, Item> GetSelectedItems()
		{
			return selectedItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSelectedItems(ConcurrentDictionary<int, Item> e)
		{
			selectedItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string GetStringData()
		{
			return stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetStringData(string e)
		{
			stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetBoolData()
		{
			return boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetBoolData(bool e)
		{
			boolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetFirstOption()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetSecondOption()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string GetItemsData()
		{
			return itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetItemsData(string e)
		{
			itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HandleSave(ClientPacket packet)
		{
			packet.PopInt();
			int mode = packet.PopInt();
			packet.PopString();
			SetBoolData(mode == 1);
			if (GetSelectedItems().Count > 0)
			{
				GetSelectedItems().Clear();
			}
			int count = packet.PopInt();
			for (int i = 0; i < count; i++)
			{
				Item selected = GetRoom().GetRoomItemHandler().GetItem(packet.PopInt());
				if (selected != null)
				{
					GetSelectedItems().TryAdd(selected.Id, selected);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Execute(params object[] Params)
		{
			if (!GetBoolData())
			{
				return HasUncoveredTile();
			}
			return HasNoFurniOn();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasNoFurniOn()
		{
			foreach (Item selected in GetSelectedItems().Values)
			{
				if (selected == null || !GetRoom().GetRoomItemHandler().HasItem(selected.Id))
				{
					continue;
				}
				foreach (Point tile in selected.GetAffectedTiles())
				{
					if (GetRoom().GetGameMap().GetItemsOnSquare(tile).Any(other => other.GetZ() > selected.GetZ()))
					{
						return false;
					}
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasUncoveredTile()
		{
			foreach (Item selected in GetSelectedItems().Values)
			{
				if (selected == null || !GetRoom().GetRoomItemHandler().HasItem(selected.Id))
				{
					continue;
				}
				foreach (Point tile in selected.GetAffectedTiles())
				{
					if (!GetRoom().GetGameMap().GetItemsOnSquare(tile).Any(other => other.GetZ() > selected.GetZ()))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
