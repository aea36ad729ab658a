/*
 * A wired trigger that repeats on room cycles. OnCycle reloads the countdown from the saved delay,
 * checks the non-passive conditions linked to this trigger and, when they all pass, runs its
 * effects. HandleSave reads the delay from a client packet. Execute returns true and takes no
 * action, so the repeating behaviour lives only in OnCycle.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Quantum.Communication.Packets.Incoming;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Rooms.Wired;

namespace Quantum.Rooms.Wired.Triggers
{
	internal class RepeaterTrigger : IWiredItem, IWiredCycle
	{
		private Room _instance;

		private Item _item;

		private ConcurrentDictionary<int, Item> _setItems;

		private string _stringData;

		private bool _boolData;

		private bool _extraBoolData;

		private int _tickCount;

		private string _itemsData;

		private int _delay;

		public Room Instance
		{
			get { return _instance; }
			set { _instance = value; }
		}

		public Item Item
		{
			get { return _item; }
			set { _item = value; }
		}

		public WiredBoxType Type
		{
			get { return WiredBoxType.TriggerRepeat; }
		}

		public ConcurrentDictionary<int, Item> SetItems
		{
			get { return _setItems; }
			set { _setItems = value; }
		}

		public string StringData
		{
			get { return _stringData; }
			set { _stringData = value; }
		}

		public bool IsSilent
		{
			get { return false; }
		}

		public bool IsPassive
		{
			get { return false; }
		}

		public bool BoolData
		{
			get { return _boolData; }
			set { _boolData = value; }
		}

		public int Delay
		{
			get { return _delay; }
			set
			{
				_delay = value;
				// Setting the delay also restarts the countdown, so a new delay takes effect at
				// once.
				TickCount = value;
			}
		}

		public bool ExtraBoolData
		{
			get { return _extraBoolData; }
			set { _extraBoolData = value; }
		}

		public int TickCount
		{
			get { return _tickCount; }
			set { _tickCount = value; }
		}

		public string ItemsData
		{
			get { return _itemsData; }
			set { _itemsData = value; }
		}

		public void HandleSave(ClientPacket packet)
		{
			// The first integer in the packet is read and discarded; the second one is the delay.
			packet.PopInt();
			int delay = packet.PopInt();
			Delay = delay;
		}

		public bool Execute(params object[] Params)
		{
			return true;
		}

		public bool OnCycle()
		{
			// The countdown is reloaded before any checks, so it restarts even when a condition
			// fails below.
			TickCount = Delay;

			foreach (IWiredItem condition in Instance.GetWired().GetConditions(this))
			{
				if (condition.IsPassive)
				{
					continue;
				}

				if (condition.Execute(null))
				{
					Instance.GetWired().OnEvent(condition.Item);
				}
				else
				{
					// The first failing non-passive condition ends the cycle and no effects run,
					// although conditions checked before it have already had OnEvent called.
					return false;
				}
			}

			ICollection<IWiredItem> effects = Instance.GetWired().GetEffects(this);
			// When SelectEffect picks an effect, only that one runs and its result is returned,
			// with no OnEvent call for it; otherwise every effect runs in the loop below.
			IWiredItem selected = Instance.GetWired().SelectEffect(this, effects);
			if (selected != null)
			{
				return selected.Execute();
			}

			foreach (IWiredItem effect in effects)
			{
				// OnEvent is raised only for effects whose Execute returns true.
				if (effect.Execute())
				{
					Instance.GetWired().OnEvent(effect.Item);
				}
			}

			return true;
		}
	}
}
