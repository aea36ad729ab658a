/*
 * Models a placed item: it looks up its shared base definition on first use and caches it, finds
 * its room through the room manager, and reacts by interaction type when a user steps onto it.
 * State changes go through UpdateState, which can hand the item to the room's item handler and
 * always broadcasts a wall or floor update packet to the room. Shuffle is a standalone helper that
 * returns a reordered copy of a string array.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum.Communication.Outgoing;
using Quantum.Items.Interactors;
using Quantum.Rooms;
using Quantum.Utilities;

namespace Quantum.Items
{
    public partial class Item
    {
        public int Id;
        private ItemData _data;
        public int BaseItem;
        private FurniInteractor _interactor;
        public string ExtraData;
        public int RoomId;
        public int UpdateCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] Shuffle(string[] items)
        {
            // Each element gets a random sort key in the range 0 to twice the length, and the
            // elements are then ordered by key; an empty input gives an empty result.
            List<KeyValuePair<int, string>> keyed = new List<KeyValuePair<int, string>>(items.Length);
            foreach (string item in items)
            {
                keyed.Add(new KeyValuePair<int, string>(RandomNumber.Generate(0, items.Length * 2), item));
            }

            // OrderBy is a stable sort, so elements with equal keys keep their input order; keys
            // 4, 1, 4 for a, b, c give b, a, c.
            IOrderedEnumerable<KeyValuePair<int, string>> sorted = keyed.OrderBy(pair => pair.Key);
            string[] result = new string[items.Length];
            int index = 0;
            foreach (KeyValuePair<int, string> pair in sorted)
            {
                result[index] = pair.Value;
                index++;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RequestUpdate(int cycles, bool setUpdate)
        {
            // The counter is overwritten, not added to, so a later request replaces an earlier
            // pending count.
            UpdateCounter = cycles;
            if (setUpdate)
                SetUpdateNeeded(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateState()
        {
            UpdateState(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateState(bool inDb, bool inRoom)
        {
            Room room = GetRoom();
            if (room == null)
                return;

            // Passing false lets interaction code broadcast a visual change without calling the
            // handler's UpdateItem.
            if (inDb)
                room.GetRoomItemHandler().UpdateItem(this);

            // Wall and floor items need different packet types, and both carry the room owner's
            // id.
            if (IsWallItem())
                room.SendPacket(new WallItemUpdateComposer(this, GetRoom().OwnerId), false);
            else
                room.SendPacket(new FloorItemUpdateComposer(this, GetRoom().OwnerId), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetBaseItem()
        {
            // Clearing _data first makes the following GetBaseItem call do a fresh lookup instead
            // of returning the cached definition.
            _interactor = null;
            _data = null;
            _data = GetBaseItem();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemData GetBaseItem()
        {
            // The definition is fetched only while the cache is null, so after a successful lookup
            // later calls skip the item manager.
            if (_data == null)
                GetGame().GetItemManager().GetItem(BaseItem, out _data);
            return _data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Room GetRoom()
        {
            Room room;
            // A RoomId of zero or less is treated as not placed, and null is returned without
            // asking the room manager.
            if (RoomId > 0 && GetGame().GetRoomManager().TryGetRoom(RoomId, out room))
                return room;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnUserWalksOn(RoomUser user)
        {
            if (user == null)
                return;

            // An item that is not in a room has no tile to react to.
            if (RoomId == 0)
                return;

            InteractionType type = GetBaseItem().InteractionType;
            switch (type)
            {
                case InteractionType.EffectFloor:
                case InteractionType.EffectPad:
                {
                    int effectId = GetBaseItem().BehaviourData;
                    if (effectId > 0 && !user.IsBot())
                        user.ApplyEffect(effectId);

                    // Items with one mode or fewer keep their state, so only multi-mode pads
                    // switch to "1" and broadcast.
                    if (GetBaseItem().Modes <= 1)
                        return;

                    ExtraData = "1";
                    UpdateState(false, true);
                    break;
                }

                case InteractionType.HandItemTile:
                {
                    int handItemId = GetBaseItem().BehaviourData;
                    if (handItemId > 0 && !user.IsBot())
                        GiveHandItem(user, handItemId);
                    break;
                }

                case InteractionType.ResetTile:
                    if (CanReset(user))
                    {
                        ExtraData = "0";
                        UpdateState(false, true);
                    }
                    break;

                case InteractionType.HandItemSwitch:
                {
                    // The update packet is sent only when the state actually changes, but the hand
                    // item is given on every step.
                    if (ExtraData != "1")
                    {
                        ExtraData = "1";
                        UpdateState(false, true);
                    }

                    int handItemId = GetBaseItem().BehaviourData;
                    if (handItemId > 0 && !user.IsBot())
                        GiveHandItem(user, handItemId);
                    break;
                }

                case InteractionType.TriggerTile:
                case InteractionType.TriggerTileAlt:
                    HandleTrigger(GetRoom(), Id, user, this);
                    break;

                case InteractionType.PressurePad:
                    // The pad turns on only when none of its affected tiles is occupied, and the
                    // room check keeps a missing room from reaching the tile checks.
                    if (GetRoom() != null && !GetAffectedTiles().Any(IsTileOccupied))
                    {
                        ExtraData = "1";
                        UpdateState(false, true);
                    }
                    break;
            }
        }
    }
}
