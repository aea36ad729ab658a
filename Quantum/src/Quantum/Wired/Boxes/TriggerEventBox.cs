/*
 * Runs a room's trigger-event wired box. Execute is rate-limited by a 20-unit cooldown, then
 * checks the conditions that the room's wired component links to this box. If they pass, it runs
 * either one randomly chosen effect or every linked effect. Passing conditions and succeeding
 * effects are reported back to the wired component through OnEvent. The cooldown timestamp is the
 * only state that changes between calls.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Quantum.Communication.Packets;
using Quantum.Core;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Utilities;
using Quantum.Wired;
using Quantum.Wired.Components;

namespace Quantum.Wired.Boxes
{
    internal partial class TriggerEventBox : IWiredItem
    {
        private long _next;

        public Room Instance { get; set; }

        public Item Item { get; set; }

        public WiredBoxType Type
        {
            get
            {
                return WiredBoxType.TriggerEvent;
            }
        }

        public ConcurrentDictionary<int, Item> SetItems { get; set; }

        public string StringData { get; set; }

        public bool IsInverted
        {
            get
            {
                return false;
            }
        }

        public bool IsBlocked
        {
            get
            {
                return false;
            }
        }

        public bool BoolData { get; set; }

        public string ItemsData { get; set; }

        public TriggerEventBox(Room instance, Item item)
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            ConstructBase(this);
            this.Item = item;
            this.Instance = instance;
            this.SetItems = new ConcurrentDictionary<int, Item>();
            // Zero lets the first Execute pass the cooldown check at once.
            this._next = 0L;
        }

        public void HandleSave(ClientPacket packet)
        {
        }

        public bool Execute(params object[] Params)
        {
            if (this._next > GetCurrentTimestamp())
            {
                return false;
            }

            // The cooldown is set before any condition runs, so a call that fails a condition
            // still blocks retries. For example, a call at time 1000 means the next accepted call
            // is at 1020 or later.
            this._next = UnixTimestamp.GetNow() + 20L;

            foreach (IWiredItem condition in this.Instance.GetWired().GetConditions(this))
            {
                // Blocked conditions are skipped instead of counting as failures.
                if (IsConditionBlocked(condition))
                {
                    continue;
                }

                if (!condition.Execute())
                {
                    // A single failing condition stops the trigger before any effect runs.
                    return false;
                }

                HandleWiredEvent(this.Instance.GetWired(), condition.Item);
            }

            ICollection<IWiredItem> effects = this.Instance.GetWired().GetEffects(this);
            IWiredItem randomEffect = this.Instance.GetWired().GetRandomEffect(this, effects);
            // When a random effect is picked, only that effect runs and its result is returned
            // directly, with no OnEvent report.
            if (randomEffect != null)
            {
                return randomEffect.Execute();
            }

            foreach (IWiredItem effect in effects)
            {
                // A failing effect is skipped, and the method still returns true.
                if (!effect.Execute())
                {
                    continue;
                }

                HandleWiredEvent(this.Instance.GetWired(), effect.Item);
            }

            return true;
        }

        internal static long GetCurrentTimestamp()
        {
            return UnixTimestamp.GetNow();
        }

        internal static bool IsConditionBlocked(object e)
        {
            // The cast throws InvalidCastException if the argument is not an IWiredItem.
            return ((IWiredItem)e).IsBlocked;
        }

        internal static void HandleWiredEvent(object e, object m)
        {
            ((WiredComponent)e).OnEvent((Item)m);
        }
    }
}
