/*
 * Loads crackable-furniture prize tables from the database into memory and redeems one random
 * prize when a cracked item is handled in a room. SetCrackableRewards must run first, because
 * ResponseCrackable reads only the in-memory list it fills. ResponseCrackable rolls a tier, then
 * picks a prize for the item's base id at that tier or a lower one. It then grants currency, a
 * badge or furniture and, unless asked to keep the item, removes the cracked item from the room
 * and the database or turns it into the prize item.
 */
using Quantum.Communication.Packets.Outgoing.Inventory.Furni;
using Quantum.Communication.Packets.Outgoing.Inventory.Purse;
using Quantum.Communication.Packets.Outgoing.Rooms.Furni;
using Quantum.Communication.Packets.Outgoing.Rooms.Notifications;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Users;
using Quantum.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Quantum.HabboHotel.Catalog
{
    public class CatalogCrackable
    {
        /// <summary>
        /// Flat list of every prize entry from all table rows, each tagged with the base item id it
        /// belongs to and its tier; lookups filter it by those two fields.
        /// </summary>
        private List<CrackableReward> PrizesCrackable;

        public CatalogCrackable()
        {
            PrizesCrackable = new List<CrackableReward>();
        }

        /// <summary>
        /// Reloads the whole prize list; clearing first means calling this again replaces the old
        /// entries instead of adding duplicates.
        /// </summary>
        public void SetCrackableRewards()
        {
            if (PrizesCrackable.Count > 0)
            {
                PrizesCrackable.Clear();
            }

            using (IQueryAdapter databaseClient = QuantumEnvironment.GetDatabase().GetQueryReactor())
            {
                databaseClient.SetQuery("SELECT * FROM items_crackable");
                DataTable table = databaseClient.GetTable();
                foreach (DataRow dataRow in table.Rows)
                {
                    if (dataRow == null)
                    {
                        continue;
                    }

                    // The rewards column holds entries separated by ';', each a comma-separated
                    // triple, so a value such as "credits,50,1;item,200,3" yields two prizes for
                    // this row's base item. An entry with fewer than three parts or a non-integer
                    // third part throws here, and since nothing catches it, the list keeps only
                    // the entries added before that point.
                    string[] obj = Convert.ToString(dataRow["rewards"]).Split(new char[1] { ';' });
                    for (int num = 0; num < obj.Length; num++)
                    {
                        string text = obj[num];
                        // The three comma parts are passed in order after the row's item_baseid,
                        // and only the third is parsed as an integer.
                        PrizesCrackable.Add(new CrackableReward(Convert.ToInt32(dataRow["item_baseid"]), text.Split(new char[1] { ',' })[0], text.Split(new char[1] { ',' })[1], int.Parse(text.Split(new char[1] { ',' })[2])));
                    }
                }
            }
        }

        /// <summary>
        /// Returns every loaded prize whose base item id and tier both match; an empty list means
        /// this tier has nothing for the item.
        /// </summary>
        private List<CrackableReward> GetPrizeCrackable(int ItemBase, int Tier)
        {
            return PrizesCrackable.Where(x => x.ItemBaseId == ItemBase && x.Tier == Tier).OrderByDescending(x => x.ItemBaseId).ToList();
        }

        /// <summary>
        /// True when at least one prize of any tier exists for the base item, which lets
        /// ResponseCrackable stop before rolling for items with no table entry.
        /// </summary>
        private bool HasPrizeCrackable(int ItemBase)
        {
            if (PrizesCrackable == null)
            {
                return false;
            }

            return PrizesCrackable.Where(x => x.ItemBaseId == ItemBase).ToList().Count > 0;
        }

        /// <summary>
        /// Redeems one prize for a cracked item. KeepItem leaves the cracked item in place, and for
        /// furniture prizes it creates a separate new item instead. GiveToUser and PlaceInRoom
        /// decide whether a transformed item goes to inventory or back onto the floor.
        /// NotifyInteracting sends the prize sprite to the item's two interacting users.
        /// </summary>
        internal void ResponseCrackable(RoomUser User, Room Room, Item Item, bool GiveToUser, bool NotifyInteracting = false, bool PlaceInRoom = false, bool KeepItem = false)
        {
            if (Room == null)
            {
                return;
            }

            if (Item == null)
            {
                return;
            }

            if (!HasPrizeCrackable(Item.GetBaseItem().Id))
            {
                return;
            }

            // The roll maps to tiers by thresholds. For example, 97 gives tier 5, 90 gives tier 4,
            // 70 gives tier 3, 40 gives tier 2 and 10 gives tier 1, so the higher tiers cover the
            // narrower bands.
            int chance = RandomNumber.GenerateRandom(0, 100);
            int tier;
            if (chance >= 95)
            {
                tier = 5;
            }
            else if (chance >= 85)
            {
                tier = 4;
            }
            else if (chance >= 65)
            {
                tier = 3;
            }
            else if (chance >= 35)
            {
                tier = 2;
            }
            else
            {
                tier = 1;
            }

            List<CrackableReward> prizes = GetPrizeCrackable(Item.GetBaseItem().Id, tier);
            // Falls back to lower tiers when the rolled tier has no prizes. The post-decrement
            // queries the current value before lowering it, so tier 1 is the last one checked and
            // the loop ends once tier reaches 0.
            while (prizes.Count == 0 && tier > 0)
            {
                prizes = GetPrizeCrackable(Item.GetBaseItem().Id, tier--);
            }

            if (prizes.Count == 0)
            {
                User.GetClient().SendWhisper("Ups, no hay algo que dar", 1);
                return;
            }

            // Picks one prize uniformly from the matching tier's list by index.
            CrackableReward prize = prizes[RandomNumber.GenerateRandom(0, prizes.Count - 1)];

            try
            {
                if (Item.GetBaseItem().AchievementId > 0)
                {
                    QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(User.GetClient(), Item.GetBaseItem().AchievementId, 1, false);
                }

                // One query adapter serves the whole switch. The early returns taken when KeepItem
                // is set exit through the using block, so the adapter is still disposed.
                using (IQueryAdapter adapter = QuantumEnvironment.GetDatabase().GetQueryReactor())
                {
                    switch (prize.Type)
                    {
                        case "credits":
                        {
                            int credits = int.Parse(prize.Data);
                            Habbo habbo = User.GetClient().GetHabbo();
                            // The balance is raised in memory, and the new total is sent to the
                            // client straight away so the purse display matches.
                            habbo.Credits = habbo.Credits + credits;
                            User.GetClient().SendMessage(new CreditBalanceComposer(User.GetClient().GetHabbo().Credits));
                            User.GetClient().SendMessage(new RoomNotificationComposer("icon_purse", "¡Has recibido " + prize.Data + " créditos!", "BUBBLE", "", ""));
                            if (KeepItem)
                            {
                                return;
                            }

                            // The cracked item is removed from the room first and then its row is
                            // deleted, so it disappears from both the live room and storage.
                            Room.GetRoomItemHandler().RemoveFurniture(User.GetClient(), Item.Id, true);
                            adapter.RunQuery("DELETE FROM items WHERE id = " + Item.Id + " LIMIT 1");
                            break;
                        }

                        case "duckets":
                        {
                            int duckets = int.Parse(prize.Data);
                            Habbo habbo = User.GetClient().GetHabbo();
                            habbo.Duckets = habbo.Duckets + duckets;
                            User.GetClient().SendMessage(new HabboActivityPointNotificationComposer(User.GetClient().GetHabbo().Duckets, User.GetClient().GetHabbo().Duckets, 0));
                            User.GetClient().SendMessage(new RoomNotificationComposer("icon_purse", "¡Has recibido " + prize.Data + " duckets!", "BUBBLE", "", ""));
                            if (KeepItem)
                            {
                                return;
                            }

                            Room.GetRoomItemHandler().RemoveFurniture(User.GetClient(), Item.Id, true);
                            adapter.RunQuery("DELETE FROM items WHERE id = " + Item.Id + " LIMIT 1");
                            break;
                        }

                        case "diamonds":
                        {
                            int diamonds = int.Parse(prize.Data);
                            // Diamonds go through AddCurrency with code 5, unlike credits and
                            // duckets, which are set directly on the Habbo.
                            User.GetClient().GetHabbo().AddCurrency(5, diamonds, true, "Crackable");
                            User.GetClient().SendMessage(new RoomNotificationComposer("icon_purse", "¡Has recibido " + prize.Data + " diamante(s)!", "BUBBLE", "", ""));
                            if (!KeepItem)
                            {
                                Room.GetRoomItemHandler().RemoveFurniture(User.GetClient(), Item.Id, true);
                                adapter.RunQuery("DELETE FROM items WHERE id = " + Item.Id + " LIMIT 1");
                            }
                            break;
                        }

                        case "gotw":
                        {
                            int points = int.Parse(prize.Data);
                            // The same AddCurrency path as diamonds, with code 103.
                            User.GetClient().GetHabbo().AddCurrency(103, points, true, "Crackable");
                            User.GetClient().SendMessage(new RoomNotificationComposer("icon_purse", "¡Has recibido " + prize.Data + " punto(s)!", "BUBBLE", "", ""));
                            if (KeepItem)
                            {
                                return;
                            }

                            Room.GetRoomItemHandler().RemoveFurniture(User.GetClient(), Item.Id, true);
                            adapter.RunQuery("DELETE FROM items WHERE id = " + Item.Id + " LIMIT 1");
                            break;
                        }

                        case "badge":
                        {
                            // A badge the user already owns is not given again; they get a whisper
                            // instead, and the item is still consumed unless KeepItem is set.
                            if (!User.GetClient().GetHabbo().GetBadgeComponent().HasBadge(prize.Data.ToString()))
                            {
                                User.GetClient().GetHabbo().GetBadgeComponent().GiveBadge(prize.Data.ToString(), true, User.GetClient(), true);
                            }
                            else
                            {
                                User.GetClient().SendWhisper("El premio era una placa, pero ya la tienes.", 1);
                            }

                            if (KeepItem)
                            {
                                return;
                            }

                            Room.GetRoomItemHandler().RemoveFurniture(User.GetClient(), Item.Id, true);
                            adapter.RunQuery("DELETE FROM items WHERE id = " + Item.Id + " LIMIT 1");
                            break;
                        }

                        // Any type not matched above also lands here, so prize.Data must parse as
                        // a base item id. Otherwise the conversion throws and the catch below logs
                        // it.
                        case "item":
                        default:
                        {
                            Item newItem = Item;
                            if (KeepItem)
                            {
                                // With KeepItem, the cracked item stays as it is and a fresh prize
                                // item is created for the user's inventory; a null result ends
                                // redemption without granting anything.
                                newItem = ItemFactory.CreateSingleItem(Convert.ToInt32(prize.Data), 0, User.HabboId, "");
                                if (newItem == null)
                                {
                                    return;
                                }

                                int prizeItemData = Convert.ToInt32(prize.Data);
                                QuantumEnvironment.GetGame().GetItemLogManager().AddLog(User.HabboId, newItem.Id, "Created", prizeItemData.ToString(), Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp()));
                                User.GetClient().GetHabbo().GetInventoryComponent().TryAddItem(newItem);
                                User.GetClient().SendMessage(new FurniListAddComposer(newItem));
                                QuantumEnvironment.GetGame().GetUnseenItemsManager().AddItems(User.HabboId, UnseenItemsManager.UnseenItemType.Furni, new int[] { newItem.Id });

                                if (!NotifyInteracting)
                                {
                                    return;
                                }

                                char itemType = newItem.GetBaseItem().Type;
                                CrackableRewardComposer rewardComposer = new CrackableRewardComposer(itemType.ToString().ToLower(), newItem.GetBaseItem().SpriteId);
                                // Both interacting users get the same reward packet; either may be
                                // offline, in which case that send is skipped.
                                QuantumEnvironment.GetGame().GetClientManager().GetClientByUserID(Item.InteractingUser)?.SendMessage(rewardComposer);
                                GameClient otherClient = QuantumEnvironment.GetGame().GetClientManager().GetClientByUserID(Item.InteractingUser2);
                                if (otherClient == null)
                                {
                                    return;
                                }

                                otherClient.SendMessage(rewardComposer);
                                return;
                            }

                            // Without KeepItem, the cracked item itself becomes the prize. It is
                            // lifted from the room, its stored base_item is rewritten to the prize
                            // id, and its extra data is reset to "0".
                            Room.GetRoomItemHandler().RemoveFurniture(User.GetClient(), newItem.Id, true);
                            adapter.SetQuery("UPDATE items SET base_item = @baseItem, extra_data = '0' WHERE id = '" + newItem.Id + "' LIMIT 1");
                            adapter.AddParameter("baseItem", prize.Data);
                            adapter.RunQuery();

                            // The in-memory copy is updated to match the database row, and its
                            // interaction state is cleared, so a reused item does not carry the
                            // old crack progress.
                            newItem.BaseItem = Convert.ToInt32(prize.Data);
                            newItem.ResetBaseItem();
                            newItem.ExtraData = "0";
                            newItem.InteractionCountHelper = 0;
                            newItem.InteractingUser = 0;

                            if (GiveToUser)
                            {
                                // When giving to the user, the item goes to the floor only if
                                // PlaceInRoom is set and placement succeeds. Otherwise it is
                                // detached from the room and assigned to the cracking user's
                                // inventory.
                                if (!PlaceInRoom || !Room.GetRoomItemHandler().SetFloorItem(User.GetClient(), newItem, newItem.GetX, newItem.GetY, newItem.Rotation, true, true, true, false, false, 0))
                                {
                                    adapter.RunQuery("UPDATE items SET room_id = '0', user_id = '" + User.GetClient().GetHabbo().Id + "' WHERE id = '" + newItem.Id + "' LIMIT 1");
                                    // UserID here is the in-memory owner, which the query above
                                    // does not change, so the inventory refresh and notice happen
                                    // only when the cracking user already owned the item.
                                    if (User.HabboId == newItem.UserID)
                                    {
                                        User.GetClient().GetHabbo().GetInventoryComponent().UpdateItems(true);
                                        User.GetClient().SendMessage(new RoomNotificationComposer("icon_hand", "¡Has recibido un item! Revisa tu inventario.", "BUBBLE", "", ""));
                                    }
                                }
                                else
                                {
                                    // The item was placed back on the floor successfully, so only
                                    // its owner changes to the cracking user.
                                    adapter.RunQuery("UPDATE items SET user_id = '" + User.GetClient().GetHabbo().Id + "' WHERE id = " + newItem.Id + " LIMIT 1");
                                }
                            }
                            else if (!Room.GetRoomItemHandler().SetFloorItem(User.GetClient(), newItem, newItem.GetX, newItem.GetY, newItem.Rotation, true, true, true, false, PlaceInRoom, 0))
                            {
                                // If placement fails, the item leaves the room but keeps its
                                // original owner, so it ends up in that owner's inventory.
                                adapter.RunQuery("UPDATE items SET room_id = '0' WHERE id = '" + newItem.Id + "' LIMIT 1");
                                if (User.HabboId == newItem.UserID)
                                {
                                    User.GetClient().GetHabbo().GetInventoryComponent().UpdateItems(true);
                                    User.GetClient().SendMessage(new RoomNotificationComposer("icon_hand", "¡Has recibido un item! Revisa tu inventario.", "BUBBLE", "", ""));
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure after the prize is chosen is only logged, and changes already made
                // before the exception, such as a raised balance, remain in place.
                Logging.LogException("Error redeem in crackable: " + ex.ToString());
            }
        }
    }
}
