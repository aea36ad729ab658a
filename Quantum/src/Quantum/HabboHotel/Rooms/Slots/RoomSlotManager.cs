using System.Collections.Generic;
using System.Data;
using Quantum.Database.Interfaces;

namespace Quantum.HabboHotel.Rooms.Slots
{
    /// <summary>
    /// A room's text slots (declared nowhere; written from its caller, the slot text update): the
    /// room's rows of room_slots, read when the room first asks for them, a slot by its number, the
    /// text a slot is given (passed through the chat manager's word filter, as lines shown to a
    /// room are) and the save of a slot's text.
    /// </summary>
    public class RoomSlotManager
    {
        private readonly int _roomId;
        private readonly Dictionary<int, RoomSlot> _slots = new Dictionary<int, RoomSlot>();

        public RoomSlotManager(int roomId)
        {
            _roomId = roomId;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `slot_id`, `text` FROM `room_slots` WHERE `room_id` = @room");
                dbClient.AddParameter("room", roomId);
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    RoomSlot slot = new RoomSlot(row);
                    _slots[slot.Id] = slot;
                }
            }
        }

        /// <summary>The slot of the given number; null for one the room doesn't have.</summary>
        public RoomSlot GetSlot(int slotId)
        {
            _slots.TryGetValue(slotId, out RoomSlot slot);
            return slot;
        }

        /// <summary>The text with every filtered word replaced.</summary>
        public string FormatText(string text)
        {
            return QuantumEnvironment.GetGame().GetChatManager().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(text);
        }

        /// <summary>Writes the slot's text to its room_slots row.</summary>
        public void SaveSlot(RoomSlot slot)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("UPDATE `room_slots` SET `text` = @text WHERE `room_id` = @room AND `slot_id` = @slot");
                dbClient.AddParameter("text", slot.Text);
                dbClient.AddParameter("room", _roomId);
                dbClient.AddParameter("slot", slot.Id);
                dbClient.RunQuery();
            }
        }
    }
}
