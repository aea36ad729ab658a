using Quantum.Communication.Packets.Incoming;
using Quantum.Items;
using Quantum.Rooms;
using Quantum.Users;
using Quantum.Wired;
using System.Collections.Concurrent;

namespace Quantum.Wired.Effects {
    internal class BotFollowsUserBox : IWiredItem {
        private Room _instance;
        private Item _item;
        private ConcurrentDictionary<int, Item> _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

        public Room Instance {
            get { return _instance; }
            set { _instance = value; }
        }

        public Item Item {
            get { return _item; }
            set { _item = value; }
        }

        public WiredBoxType Type {
            get { return WiredBoxType.EffectBotFollowsUserBox; }
        }

        public ConcurrentDictionary<int, Item> SetItems {
            get { return _setItems; }
            set { _setItems = value; }
        }

        public string StringData {
            get { return _stringData; }
            set { _stringData = value; }
        }

        public bool BoolData {
            get { return _boolData; }
            set { _boolData = value; }
        }

        public bool IsTrigger {
            get { return false; }
        }

        public bool IsEffect {
            get { return true; }
        }

        public string ItemsData {
            get { return _itemsData; }
            set { _itemsData = value; }
        }

        public void HandleSave(ClientPacket packet) {
            // The first integer is read only to advance the packet past it; the mode and bot name
            // follow.
            packet.PopInt();
            int mode = packet.PopInt();
            string botName = packet.PopString();

            // This effect targets a bot by name, not furniture, so any previously selected items
            // are dropped.
            if (SetItems.Count > 0)
                SetItems.Clear();

            StringData = mode + ";" + botName;
        }

        public bool Execute(params object[] Params) {
            if (Params == null || Params.Length == 0)
                return false;

            if (string.IsNullOrEmpty(StringData))
                return false;

            // Params[0] must be a Player; another type throws an InvalidCastException rather than
            // returning false.
            var player = (Player)Params[0];
            if (player == null)
                return false;

            RoomUser human = Instance.GetRoomUserManager().GetRoomUser(player.GetId());
            if (human == null)
                return false;

            // StringData is stored as "mode;botName"; a bot name containing ';' yields more than
            // two parts, so the effect does nothing.
            var parts = StringData.Split(';');
            if (parts.Length != 2)
                return false;

            string botName = parts[1];

            RoomUser bot = Instance.GetRoomUserManager().GetRoomUser(botName);
            if (bot == null)
                return false;

            // Mode 0 stops following, mode 1 starts following; any other parsed value changes
            // nothing yet still returns true.
            if (!int.TryParse(parts[0], out int mode))
                return false;

            if (mode == 0) {
                // A target of 0 clears the forced follow before any walk in progress is halted.
                bot.BotData.SetForcedUserTarget(0);
                if (bot.IsWalking) {
                    bot.ClearMovement();
                }
            }
            else if (mode == 1) {
                // The target is set before walking so the bot keeps following after reaching the
                // visitor.
                bot.BotData.SetForcedUserTarget(player.GetId());
                bot.MoveToUser(human);
            }

            return true;
        }
    }
}
