using System.Collections.Concurrent;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Users;

namespace Quantum.Wired.Boxes.Conditions
{
    /// <summary>
    /// Condition box that passes only when the room has a group and the player is not in it.
    /// </summary>
    internal class IsNotGroupMemberBox : IWiredItem
    {
        private Room _instance;
        private Item _item;
        private ConcurrentDictionary<int, Item> _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

        public IsNotGroupMemberBox(Room instance, Item item)
        {
            // Runs the shared static setup before any field is assigned.
            EnsureRuntime();
            Instance = instance;
            Item = item;
            // Starts with an empty set so callers can add items without a null check.
            SetItems = new ConcurrentDictionary<int, Item>();
        }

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
            get { return WiredBoxType.ConditionIsNotGroupMember; }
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

        public bool IsTrigger
        {
            get { return false; }
        }

        public bool IsCondition
        {
            get { return true; }
        }

        public bool BoolData
        {
            get { return _boolData; }
            set { _boolData = value; }
        }

        public string ItemsData
        {
            get { return _itemsData; }
            set { _itemsData = value; }
        }

        public void Handle(ClientPacket packet)
        {
            // The int and string are read only to advance the packet; neither is stored.
            ReadInt(packet);
            packet.PopString();
        }

        public bool Execute(params object[] Params)
        {
            if (Params.Length == 0)
            {
                return false;
            }

            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            // A room with no group fails the condition, so a groupless room never counts as "not a
            // member".
            if (GetGroup(Instance) == null)
            {
                return false;
            }

            // There is no permission bypass here, unlike the member check, so staff outside the
            // group still pass.
            if (!Instance.Group.IsMember(player.Id))
            {
                return true;
            }

            return false;
        }

        internal static void EnsureRuntime()
        {
            StaticQuantum.Runtime.RuntimeGuard.Initialize();
        }

        internal static int ReadInt(object packet)
        {
            return ((ClientPacket)packet).PopInt();
        }

        internal static object GetGroup(object room)
        {
            return ((RoomData)room).Group;
        }
    }
}
