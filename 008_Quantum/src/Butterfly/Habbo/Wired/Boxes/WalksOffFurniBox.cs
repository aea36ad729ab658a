using System.Collections.Concurrent;
using System.Collections.Generic;
using Butterfly.Communication.Packets.Incoming;
using Butterfly.Habbo.Items;
using Butterfly.Habbo.Rooms;
using Butterfly.Habbo.Users;

namespace Butterfly.Habbo.Wired.Boxes;

/// <summary>
/// Trigger box fired when a player and an item are passed in; checks its linked conditions, then
/// runs one random effect or all linked effects in turn.
/// </summary>
internal class WalksOffFurniBox : IWiredItem
{
	private Room _instance;

	private Item _item;

	private ConcurrentDictionary<int, Item> _setItems;

	private string _stringData;

	private bool _boolData;

	private string _itemsData;

	public Room Instance
	{
		get
		{
			return _instance;
		}
		set
		{
			_instance = value;
		}
	}

	public Item Item
	{
		get
		{
			return _item;
		}
		set
		{
			_item = value;
		}
	}

	public WiredBoxType Type
	{
		get
		{
			return WiredBoxType.TriggerWalkOffFurni;
		}
	}

	public ConcurrentDictionary<int, Item> SetItems
	{
		get
		{
			return _setItems;
		}
		set
		{
			_setItems = value;
		}
	}

	public string StringData
	{
		get
		{
			return _stringData;
		}
		set
		{
			_stringData = value;
		}
	}

	public bool BoolData
	{
		get
		{
			return _boolData;
		}
		set
		{
			_boolData = value;
		}
	}

	public bool IsTrigger
	{
		get
		{
			return true;
		}
	}

	public bool IsEffect
	{
		get
		{
			return false;
		}
	}

	public string ItemsData
	{
		get
		{
			return _itemsData;
		}
		set
		{
			_itemsData = value;
		}
	}

	public WalksOffFurniBox(Room instance, Item item)
	{
		Instance = instance;
		Item = item;
		StringData = "";
		SetItems = new ConcurrentDictionary<int, Item>();
	}

	/// <summary>
	/// Reads and discards an int and a string so the packet is consumed; nothing is stored.
	/// </summary>
	public void HandleSave(ClientPacket packet)
	{
		packet.PopInt();
		packet.PopString();
	}

	public bool Execute(params object[] Params)
	{
		// The box is flagged as fired before any argument check, so it is flagged even when it
		// returns false.
		Instance.GetWired().OnEvent(Item);
		User player = (User)Params[0];
		if (player == null)
		{
			return false;
		}
		Item item = (Item)Params[1];
		if (item == null)
		{
			return false;
		}
		foreach (IWiredItem condition in Instance.GetWired().GetConditions(this))
		{
			// The first failing condition stops the run, so conditions after it are never executed
			// or flagged.
			if (!condition.Execute(player, item))
			{
				return false;
			}
			if (Instance == null)
			{
				continue;
			}
			Instance.GetWired().OnEvent(condition.Item);
		}
		ICollection<IWiredItem> effects = Instance.GetWired().GetEffects(this);
		IWiredItem randomEffect = Instance.GetWired().GetRandomEffect(this, effects);
		// When a random effect is chosen, only it runs and it is not flagged through OnEvent.
		if (randomEffect != null)
		{
			return randomEffect.Execute(player);
		}
		foreach (IWiredItem effect in effects)
		{
			// A failing effect stops the loop, leaving later effects unrun and unflagged.
			if (!effect.Execute(player))
			{
				return false;
			}
			Instance.GetWired().OnEvent(effect.Item);
		}
		return true;
	}
}
