using System.Collections;
using System.Collections.Concurrent;
using SydedexEmulator.Communication.Packets.Incoming;
using SydedexEmulator.Game.Items;
using SydedexEmulator.Game.Items.Wired;
using SydedexEmulator.Game.Rooms;
using SydedexEmulator.Game.Users;

namespace SydedexEmulator.Game.Items.Wired.Effects
{
    internal class KickUser : IWiredItem, IWiredCycle
    {
        public Room Instance { get; set; }
        public Item Item { get; set; }
        public WiredBoxType Type => WiredBoxType.EffectKickUser;
        public ConcurrentDictionary<int, Item> SetItems { get; set; }
        public int TickCount { get; set; }
        public string StringData { get; set; }
        public bool IsCondition => false;
        public bool IsEffect => true;
        public bool BoolData { get; set; }
        public int Delay { get; set; }
        public bool Requested { get; set; }
        public string ItemsData { get; set; }
        private readonly Queue _toKick;

        public KickUser(Room instance, Item item)
        {
            this.Instance = instance;
            this.Item = item;
            this.SetItems = new ConcurrentDictionary<int, Item>();
            this.Requested = false;
            this.TickCount = 0;
            this._toKick = new Queue();

            if (this.SetItems.Count > 0)
            {
                this.SetItems.Clear();
            }
        }

        public void HandleSave(ClientPacket packet)
        {
            packet.PopInt();
            string message = packet.PopString();
            this.StringData = message;
        }

        public bool Execute(params object[] Params)
        {
            // A call without exactly one argument is reported as success without doing anything.
            if (Params.Length != 1)
            {
                return true;
            }

            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            // A player already waiting in the queue is not whispered or queued twice; true is
            // returned so the caller treats the effect as handled.
            if (this._toKick.Contains(player))
            {
                return true;
            }

            if (this.Instance.GetRoomUserManager().GetRoomUserByHabbo(player.Id) == null)
            {
                return false;
            }

            // The exemption check is skipped entirely when the room allows staff kicks or the
            // player holds fuse_ownerpro; only then are mod_tool holders and the room owner
            // refused.
            if (!this.Instance.GetSettings().AllowStaffKick() && !player.GetPermissions().HasRight("fuse_ownerpro"))
            {
                if (player.GetPermissions().HasRight("mod_tool") || this.Instance.OwnerId == player.Id)
                {
                    player.GetClient().SendWhisper("Wired Kick Exception: Unkickable Player", 1);
                    return false;
                }
            }

            // TickCount is 8 whenever the saved message is longer than one character, and Delay is
            // then ignored; otherwise it is 2 + Delay, so a Delay of 3 gives 5.
            this.TickCount = this.StringData.Length > 1 ? 8 : 2 + this.Delay;
            this.Requested = true;

            this._toKick.Enqueue(player);
            player.GetClient().SendWhisper(this.StringData, 34);
            return true;
        }

        public bool OnCycle()
        {
            if (this.Instance == null)
            {
                return false;
            }

            if (!this.Requested)
            {
                return false;
            }

            // Requested is cleared before draining, so one cycle empties the whole queue and later
            // cycles return false until Execute queues someone again.
            this.Requested = false;

            // Entries are re-checked on dequeue because a queued player may have left or changed
            // rooms before the cycle runs; those entries are dropped without a kick.
            lock (this._toKick.SyncRoot)
            {
                while (this._toKick.Count > 0)
                {
                    Habbo player = (Habbo)this._toKick.Dequeue();
                    if (player == null || !player.InRoom || player.CurrentRoom != this.Instance)
                    {
                        continue;
                    }

                    this.Instance.GetRoomUserManager().RemoveUserFromRoom(player.GetClient(), true, false);
                }
            }

            return true;
        }
    }
}
