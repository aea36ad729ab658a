using System.Collections.Concurrent;
using Quantum.Communication;
using Quantum.Groups;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Users;
using Quantum.Users.Permissions;

namespace Quantum.Wired.Boxes.Conditions
{
    /// <summary>
    /// Condition box that passes for members of the room's group, or for anyone holding the
    /// fuse_ignorewiredgroup right.
    /// </summary>
    internal class IsGroupMemberBox : IWiredItem
    {
        private Room _instance;
        private Item _item;
        private ConcurrentDictionary<int, Item> _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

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
            get { return WiredBoxType.ConditionIsGroupMember; }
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

        public bool BoolData
        {
            get { return _boolData; }
            set { _boolData = value; }
        }

        public bool IsTrigger
        {
            get { return false; }
        }

        public bool IsCondition
        {
            get { return true; }
        }

        public string ItemsData
        {
            get { return _itemsData; }
            set { _itemsData = value; }
        }

        public void Handle(ClientPacket packet)
        {
            // The leading int is read and discarded so the stream stays aligned; the string that
            // follows is consumed without being stored.
            packet.PopInt();
            ReadString(packet);
        }

        public bool Execute(params object[] Params)
        {
            // The first argument must be the acting player; an empty argument list fails the
            // condition.
            if (Params.Length == 0)
            {
                return false;
            }

            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            // A room with no group fails for everyone, staff included, because this check runs
            // before the permission bypass.
            if (GetGroup(Instance) == null)
            {
                return false;
            }

            // Membership is tested first, so the permission lookup only happens for non-members.
            if (IsGroupMember(GetGroup(Instance), player.Id))
            {
                return true;
            }

            // The staff bypass applies only when the room has a group and the player is outside
            // it.
            if (((PermissionComponent)GetPermissions(player)).HasRight("fuse_ignorewiredgroup"))
            {
                return true;
            }

            return false;
        }

        internal static object ReadString(object packet)
        {
            return ((ClientPacket)packet).PopString();
        }

        /// <summary>
        /// Casts the room to RoomData, so Instance must be a RoomData or this throws.
        /// </summary>
        internal static object GetGroup(object room)
        {
            return ((RoomData)room).Group;
        }

        internal static bool IsGroupMember(object group, int userId)
        {
            return ((Group)group).IsMember(userId);
        }

        internal static object GetPermissions(object player)
        {
            return ((Habbo)player).GetPermissions();
        }
    }
}
