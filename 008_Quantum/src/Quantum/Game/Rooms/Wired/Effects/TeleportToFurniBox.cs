using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;

namespace Quantum.Game.Rooms.Wired.Effects
{
    #region Imports

    using Quantum.Communication.Packets.Incoming;
    using Quantum.Core;
    using Quantum.Game.Items;
    using Quantum.Game.Rooms;
    using Quantum.Game.Users;
    using Quantum.Utilities;

    #endregion
    
    /// <summary>
    /// Wired effect that queues triggering players and moves each one to a free tile on the
    /// selected furniture, either at once or after Delay ticks.
    /// </summary>
    internal class TeleportToFurniBox : IWiredItem, IWiredCycle
    {
        #region Values

        private Room _instance;

        private Item _item;

        private ConcurrentDictionary<int, Item> _setItems;

        private string _stringData;

        private bool _boolData;

        private bool _requested;

        private int _tickCount;

        private string _itemsData;

        private Queue _queue;

        private int _delay;

        #endregion
        
        #region Properties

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
            get { return WiredBoxType.EffectTeleportToFurni; }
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

        public bool IsDisabled
        {
            get { return false; }
        }

        public bool RequiresUser
        {
            get { return true; }
        }

        public int Delay
        {
            get { return _delay; }
            set
            {
                _delay = value;

                // Setting Delay also rearms the countdown, so a save restarts any pending wait.
                TickCount = value;
            }
        }

        public bool Requested
        {
            get { return _requested; }
            set { _requested = value; }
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

        #endregion
        
        public TeleportToFurniBox(Room instance, Item item)
        {
            Startup.EnsureLoaded();

            Instance = instance;
            Item = item;
            SetItems = new ConcurrentDictionary<int, Item>();
            _queue = new Queue();
            TickCount = Delay;
        }
        
        public void HandleSave(ClientPacket packet)
        {
            // The leading int and string in the packet are read and discarded so the reader
            // reaches the item list.
            packet.PopInt();
            packet.PopString();

            SetItems.Clear();
            
            int count = packet.PopInt();
            
            for (int i = 0; i < count; i++)
            {
                // Unknown item ids are skipped, so SetItems may end up empty. TeleportUser then
                // does nothing.
                Item selected = Instance.GetRoomItemHandler().GetItem(packet.PopInt());
                
                if (selected == null)
                    continue;
                
                SetItems.TryAdd(selected.Id, selected);
            }

            Delay = packet.PopInt();
        }

        public bool OnCycle()
        {
            if (Instance == null)
                return false;

            if (!Requested)
                return false;

            // Cleared before draining, so a trigger during the drain is not lost. It sets
            // Requested again, and its player stays queued for the next cycle.
            Requested = false;

            while (_queue.Count > 0)
            {
                Player player = _queue.Dequeue() as Player;

                if (player == null)
                    continue;

                TeleportUser(player);
            }

            return true;
        }

        public bool Execute(params object[] Params)
        {
            if (Params == null)
                return false;

            if (Params.Length == 0)
                return false;
            
            if (Instance == null)
                return false;

            Player player = (Player) Params[0];

            if (player == null)
                return false;

            if (Instance.GetGameMap() == null)
                return false;

            if (player.IsTeleporting())
                return false;

            // A player already waiting is not queued twice, and the timer is not restarted for
            // them.
            if (!_queue.Contains(player))
            {
                RoomUser user = Instance.GetRoomUserManager().GetRoomUserByPlayer(player.GetId());
                
                if (user == null)
                    return false;

                // Every new player resets the shared countdown, so all queued players move
                // together when the latest one's delay runs out.
                TickCount = Delay;
                Requested = true;

                if (Delay > 0)
                {
                    user.StoredEffect = user.GetCurrentEffect();
                    user.ApplyEffect(4);
                }

                _queue.Enqueue(player);
            }

            // With a delay, the move happens later in OnCycle. With zero delay, the queue is
            // drained right away.
            if (Delay != 0)
                return true;

            if (!Requested)
                return true;
            
            return OnCycle();
        }
        
        private void TeleportUser(Player player)
        {
            if (player == null)
                return;

            Room room = player.GetCurrentRoom();

            if (room == null)
                return;

            RoomUser user = Instance.GetRoomUserManager().GetRoomUserByPlayer(player.GetId());
            
            if (user == null)
                return;

            if (player.IsTeleporting())
                return;

            List<Point> positions = new List<Point>(0);

            // Furniture that has left the room is pruned from SetItems here. The removal is safe
            // during enumeration only because the collection is a ConcurrentDictionary.
            foreach (Item item in SetItems.Values)
            {
                if (item == null)
                    continue;
                
                if (!Instance.GetRoomItemHandler().ContainsItem(item.Id))
                {
                    SetItems.TryRemove(item.Id, out Item removed);
                    continue;
                }
                
                // Tiles are collected in SetItems order, and furniture covering several tiles adds
                // each tile, so larger pieces weigh more.
                positions.AddRange(item.GetCoords());
            }
            
            if (positions.Count == 0)
                return;

            Point none = new Point(-1, -1);
            Point target = none;
            
            foreach (Point position in positions)
            {
                if (room.GetGameMap().SquareHasUsers(position.X, position.Y))
                    continue;
                
                // Once one free tile has been found, each later free tile stops the scan with even
                // odds, so earlier free tiles are favoured over a uniform pick.
                if (target != none && Randomizer.NextBool())
                    break;

                target = position;
            }

            if (target == none)
            {
                // No free tile was found, so a tile is picked even though it is occupied. The
                // exclusive-looking upper bound relies on Randomizer.Next; with one tile, Next(0,
                // 0) must still give index 0.
                target = positions[Randomizer.Next(0, positions.Count - 1)];
            }

            room.GetGameMap().UpdateUserMovement(user.GetCoordinate(), target, user);

            // Restores the effect stored in Execute. Both sides test Delay > 0, so changing Delay
            // while players are queued can skip the restore or leave effect 4 on.
            if (Delay > 0)
            {
                user.ApplyEffect(user.StoredEffect);
                user.StoredEffect = 0;
            }

            // Clears walking state so the pathfinder does not move the user back toward their old
            // goal after the jump.
            user.IsWalking = false;
            user.SetStep = false;
            user.PathRecalcNeeded = false;
            user.X = target.X;
            user.Y = target.Y;
            user.Z = room.GetGameMap().SqAbsoluteHeight(target.X, target.Y);
            user.GoalX = target.X;
            user.GoalY = target.Y;
            user.IsSitting = false;
            user.UpdateNeeded = true;
            user.IdleTime = 0;
            
            #region TileCheck

            // Fire walk-off only when the target is not on the same furniture. Staying on the same
            // item would otherwise raise a spurious walk-off and walk-on pair.
            if (user.CurrentItemId > 0)
            {
                Item previous = room.GetRoomItemHandler().GetItem(user.CurrentItemId);

                if (previous != null && !previous.GetCoords().Contains(target))
                {
                    previous.UserWalksOffFurni(user);
                    room.GetWired().TriggerEvent(WiredBoxType.TriggerWalkOffFurni, new object[] { user.GetClient().GetPlayer(), previous, true });
                }

                user.CurrentItemId = -1;
            }

            #endregion

            // This runs after CurrentItemId has been reset, so a user landing on the same
            // furniture gets walk-on again but not walk-off.
            if (room.GetGameMap().TryGetTopItem(user, target, out Item landed))
            {
                user.CurrentItemId = landed.Id;
                landed.UserWalksOnFurni(user);
                room.GetWired().TriggerEvent(WiredBoxType.TriggerWalkOnFurni, new object[] { user.GetClient().GetPlayer(), landed, true });
            }

            room.GetRoomUserManager().UpdateUserStatus(user, true, null);
        }
    }
}
