using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Rooms.Notifications;
using Quantum.Habbo.Items.Wired;
using Quantum.Habbo.Rooms.Wired.Interfaces;
using Quantum.Habbo.Users;
using Quantum.Quantum.Habbo.Rooms.Wired.Interfaces;
using System.Collections;
using System.Collections.Concurrent;

namespace Quantum.Habbo.Rooms.Wired.Effects.Movement {
    partial class WiredEffectTempOnly : IWiredItem, IWiredEffect
    {
        private int _tickCount;
        private Queue _queue;

        public Room Instance { get; set; }
        public RoomItem Item { get; set; }
        public Interaction Type => Interaction.EffectTempOnly;

        public ConcurrentDictionary<int, RoomItem> SetItems { get; set; }
        public int Delay { get; set; }
        public int TickCount {
            get { return _tickCount; }
            // Setting TickCount also sets Delay, keeping the two equal.
            set {
                _tickCount = value;
                Delay = value;
            }
        }
        public string StringData { get; set; }
        public bool BoolData { get; set; }
        public bool IsTrigger => false;
        public bool IsEffect => true;
        public string ItemsData { get; set; }
        public bool Requested { get; set; }

        public WiredEffectTempOnly(Room instance, RoomItem item) {
            InitWiredEffect(this);
            Instance = instance;
            Item = item;

            SetItems = new ConcurrentDictionary<int, RoomItem>();
            TickCount = 4;
            _queue = new Queue();
        }

        public void HandleSave(ClientPacket packet) { }

        public bool Execute(params object[] Params) {
            if (Params.Length != 1) {
                return false;
            }
            // The cast throws if the single argument is not a User.
            User player = (User)Params[0];
            if (player == null) {
                return false;
            }
            RoomUser user = Instance.GetRoomUserManager().GetRoomUserByHabbo(GetHabboId(player));
            if (user == null) {
                return false;
            }
            // A player already queued is not frozen again or queued twice; returning true still
            // counts the effect as run.
            if (_queue.Contains(user)) {
                return true;
            }
            // An already frozen user skips the freeze steps but is still queued, so their saved
            // effect is applied on the next cycle.
            if (!user.Frozen) {
                user.Frozen = true;
                user.CanWalk = false;
                user.RemoveStatus("mv");
                user.UpdateNeeded = true;
                user.GetClient()?.SendMessage(new RoomNotificationComposer("wired_freeze", "¡Has sido congelado por un Wired!", "BUBBLE", "", ""));
                // The effect in use is saved before the freeze visual replaces it, so the next
                // cycle can restore it.
                user.LastEffect = GetCurrentEffect(user);
                user.ApplyEffect(12);
            }
            _queue.Enqueue(user);
            Delay = 4;
            Requested = true;
            return true;
        }

        public bool ExecuteAgainsExecution() {
            if (Instance == null) {
                return false;
            }
            if (!Requested) {
                return false;
            }
            // Cleared before draining so a call without new Execute calls returns false and does
            // nothing.
            Requested = false;

            while (_queue.Count > 0) {
                object IObject = _queue.Dequeue();

                if (IObject == null || !(IObject is RoomUser)) {
                    continue;
                }

                var m = (RoomUser)IObject;
                // Restores the saved effect, then resets it to 0 so a stale value is not
                // reapplied.
                m.ApplyEffect(m.LastEffect);
                m.LastEffect = 0;
            }

            return true;
        }

        internal static int GetHabboId(object e) {
            return ((User)e).Id;
        }

        internal static int GetCurrentEffect(object e) {
            return ((RoomUser)e).CurrentEffect;
        }
    }
}
