/*
 * A wired effect box that grants rewards to the player who triggers it. HandleSave reads the box
 * settings from a client packet and packs them into StringData as rewards, reward time and limit
 * joined by dashes, with BoolData holding the unique flag. Execute splits that string back apart
 * and checks each reward row against its chance, or grants every row when unique is set. It gives
 * badges or creates furniture in the player's inventory, then lowers the limit stored in
 * StringData when that limit is positive.
 */
using System;
using System.Collections.Concurrent;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Inventory.Furni;
using Quantum.Communication.Packets.Outgoing.Rooms.Chat;
using Quantum.Communication.Packets.Outgoing.Rooms.Furni.Wired;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Wired;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Users;

namespace Quantum
{
    internal class RedeemCode : IWiredItem
    {
        public Room Instance { get; set; }

        public Item Item { get; set; }

        public WiredBoxType Type => WiredBoxType.EffectGiveReward;

        public ConcurrentDictionary<int, Item> SetItems { get; set; }

        public string StringData { get; set; }

        public bool BoolData { get; set; }

        public bool IsTrigger => false;

        public bool IsEffect => true;

        public string ItemsData { get; set; }

        public RedeemCode(Room Instance, Item Item)
        {
            this.Instance = Instance;
            this.Item = Item;
            SetItems = new ConcurrentDictionary<int, Item>();
        }

        public void HandleSave(ClientPacket Packet)
        {
            // The first and fifth integers are read and discarded, which keeps the packet read
            // position in step with the fields that follow.
            Packet.PopInt();
            int rewardTime = Packet.PopInt();
            bool unique = Packet.PopInt() == 1;
            int limit = Packet.PopInt();
            Packet.PopInt();
            string rewards = Packet.PopString();

            BoolData = unique;
            // For example, rewards "1,200,50", reward time 10 and limit 3 are stored as
            // "1,200,50-10-3".
            StringData = rewards + "-" + rewardTime + "-" + limit;
        }

        public bool Execute(params object[] Params)
        {
            if (Params == null || Params.Length == 0)
                return false;

            // Params[0] must be a Habbo, since the cast throws for any other type.
            Habbo Player = (Habbo)Params[0];
            if (Player == null || Player.GetClient() == null)
                return false;

            RoomUser User = Player.CurrentRoom.GetRoomUserManager().GetRoomUserByHabbo(Player.Username);
            if (User == null)
                return false;

            // Firstable, get the code params and divide it.
            if (string.IsNullOrEmpty(StringData))
                return false;

            // Get times amount.
            int Times = int.Parse(StringData.Split('-')[2]);
            // The reward time is parsed but its value is discarded, so a non-numeric field still
            // throws here.
            int.Parse(StringData.Split('-')[1]);
            bool unique = BoolData;

            // A limit of zero means no rewards are left. A negative limit never reaches zero,
            // because the decrement below only runs when the limit is positive.
            if (Times == 0)
            {
                Player.GetClient().SendWhisper("Ya no hay más premios, vuelve más tarde.");
                return true;
            }

            string[] codes = StringData.Split('-')[0].Split(';');
            bool hasBeenAdded = false;

            foreach (string row in codes)
            {
                // Each row is type,data,chance. Type "0" is a badge code, and any other type
                // treats the data as an item id.
                var values = row.Split(',');

                bool isBadge = values[0] == "0";
                string itemData = values[1];
                int itemChance = int.Parse(values[2]);
                int randomChance = QuantumEnvironment.GetRandomNumber(0, 100);

                // Without unique, a row is skipped when its chance is below the roll, so chance 30
                // against roll 45 is skipped.
                if (!unique && itemChance < randomChance)
                    continue;

                // This is set before the grant is attempted, so a duplicate badge or a failed item
                // creation still counts as a win.
                hasBeenAdded = true;

                if (isBadge)
                {
                    // Check if has the badge.
                    if (!Player.GetBadgeComponent().GiveBadge(itemData, true, Player.GetClient(), true))
                        Player.GetClient().SendPacket(new WhisperComposer(User.VirtualId, "¡Oops, al parecer ya has recibido esta placa!", 0, 1));

                    continue;
                }

                if (!QuantumEnvironment.GetGame().GetItemManager().GetItem(int.Parse(itemData), out ItemData data))
                {
                    Player.GetClient().SendPacket(new WhisperComposer(User.VirtualId, "No existe ningún item con el ID " + itemData, 0, 1));
                    // An unknown id stops the whole run. Rewards from earlier rows stay granted,
                    // and the limit is not lowered.
                    return false;
                }

                Item item = ItemFactory.CreateSingleItemNullable(data, Player.GetClient().GetHabbo(), "", "", 0, 0, 0);
                if (item == null)
                    continue;

                QuantumEnvironment.GetGame().GetItemLogManager().Log(Player.Id, item.Id, "Generated", item.GetBaseItem().Id.ToString(), Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp()));
                Player.GetClient().GetHabbo().GetInventoryComponent().TryAddItem(item);
                Player.GetClient().SendPacket(new FurniListAddComposer(item));
                Player.GetClient().SendPacket(new WiredRewardAlertComposer(6));
                QuantumEnvironment.GetGame().GetUnseenItemsManager().AddItems(Player.GetClient().GetHabbo().Id, UnseenItemCategory.Furni, new int[] { item.Id });
            }

            if (!hasBeenAdded)
            {
                Player.GetClient().SendWhisper("Suerte la proxima vez :(");
                return true;
            }

            if (Times > 0)
            {
                // Decrease code use times amount
                Times--;
                // Only the limit field is rewritten, so "…-10-3" becomes "…-10-2".
                string[] parts = StringData.Split('-');
                parts[2] = Times.ToString();
                StringData = string.Join("-", parts);
            }

            return true;
        }
    }
}
