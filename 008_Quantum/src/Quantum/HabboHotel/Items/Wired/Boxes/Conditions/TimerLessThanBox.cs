using System;
using System.Collections.Concurrent;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Wired;
using Quantum.HabboHotel.Rooms;

namespace Quantum.HabboHotel.Items.Wired.Boxes.Conditions {
    /// <summary>
    /// This condition passes while less time than the saved limit has gone by since the room's
    /// automation timer was last reset.
    /// </summary>
    internal class TimerLessThanBox : IWiredItem {
        #region PRIVATE MEMBERS
        private Room _instance;
        private Item _item;
        private ConcurrentDictionary < int, Item > _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;
        #endregion

        #region PUBLIC METHODS


        #region PROPERTY DEFINITIONS


        public Room Instance {
            get {
                return this._instance;
            }
            set {
                this._instance = value;
            }
        }


        public Item Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }


        public WiredBoxType Type {
            get {
                return WiredBoxType.ConditionTimeLessThan;
            }
        }


        public ConcurrentDictionary < int, Item > SetItems {
            get {
                return this._setItems;
            }
            set {
                this._setItems = value;
            }
        }


        public string StringData {
            get {
                return this._stringData;
            }
            set {
                this._stringData = value;
            }
        }


        public bool BoolData {
            get {
                return this._boolData;
            }
            set {
                this._boolData = value;
            }
        }


        public bool RequiresCycle {
            get {
                return false;
            }
        }


        public bool IsStackable {
            get {
                return false;
            }
        }


        public string ItemsData {
            get {
                return this._itemsData;
            }
            set {
                this._itemsData = value;
            }
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TimerLessThanBox(Room instance, Item item) {
            this.Instance = instance;
            this.Item = item;
            this.SetItems = new ConcurrentDictionary < int, Item > ();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void HandleSave(ClientPacket packet) {
            // The first integer in the packet is read and dropped so the limit is read from the
            // second one. Keep this read order.
            packet.PopInt();
            int time = packet.PopInt();
            this.StringData = time.ToString();
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImplAttribute(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Execute(params object[] Params) {
            // Until a limit has been saved, the condition never passes.
            if ( string.IsNullOrEmpty( this.StringData ) ) {
                return false;
            }

            // The value parses because HandleSave only ever writes an int as text. Any other text
            // placed here makes Parse throw.
            int time = int.Parse( this.StringData );
            // Elapsed time runs from the room's last timer reset, which is shared by every timer
            // condition in the room.
            TimeSpan elapsed = DateTime.Now - this.Instance.GetWired().LastTimerReset;
            // Integer division truncates before the compare, so a stored 10 gives (10 - 1) / 2 = 4
            // and the condition passes only under 4 seconds. A stored 0 or 1 gives 0, which normal
            // elapsed time never beats.
            return elapsed.TotalSeconds < ( time - 1 ) / 2;
        }
    }
}
