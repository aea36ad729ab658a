using System.Collections.Concurrent;
using Quantum.Communication.Packets.Incoming;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Users;
using Quantum.Users.Badges;
using Quantum.Wired;

namespace Quantum.Wired.Conditions
{
    internal class IsWearingBadgeBox : IWiredItem
    {
        private Room instance;

        private Item item;

        private ConcurrentDictionary<int, Item> setItems;

        private string stringData;

        private bool boolData;

        private string itemsData;

        public Room Instance
        {
            get { return this.instance; }
            set { this.instance = value; }
        }

        public Item Item
        {
            get { return this.item; }
            set { this.item = value; }
        }

        public WiredBoxType Type
        {
            get { return WiredBoxType.ConditionIsWearingBadge; }
        }

        public ConcurrentDictionary<int, Item> SetItems
        {
            get { return this.setItems; }
            set { this.setItems = value; }
        }

        public string StringData
        {
            get { return this.stringData; }
            set { this.stringData = value; }
        }

        public bool IsNegated
        {
            get { return false; }
        }

        public bool IsSupported
        {
            get { return true; }
        }

        public bool BoolData
        {
            get { return this.boolData; }
            set { this.boolData = value; }
        }

        public string ItemsData
        {
            get { return this.itemsData; }
            set { this.itemsData = value; }
        }

        public void HandleSave(ClientPacket packet)
        {
            // The leading integer from the editor is read and discarded to reach the badge string.
            packet.PopInt();
            string badgeCode = packet.PopString();
            this.StringData = badgeCode;
        }

        /// <summary>
        /// Params[0] must be the triggering user as a Habbo; an empty call fails rather than
        /// throwing, but any other type in that slot would make the cast throw.
        /// </summary>
        public bool Execute(params object[] Params)
        {
            if (Params.Length == 0)
            {
                return false;
            }

            // An unset or cleared badge code never passes, so a fresh box blocks its effects until
            // configured.
            if (string.IsNullOrEmpty(this.StringData))
            {
                return false;
            }

            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            if (player.GetBadgeComponent() == null)
            {
                return false;
            }

            // Only badges with a slot above zero are worn; slot zero or less means owned but not
            // shown, so it cannot satisfy the condition.
            foreach (Badge badge in player.GetBadgeComponent().GetBadges())
            {
                if (badge.Slot <= 0)
                {
                    continue;
                }

                // The match is exact and case-sensitive, so the saved code must equal the badge
                // code character for character.
                if (badge.Code == this.StringData)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
