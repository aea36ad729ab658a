using System;
using System.Data;

namespace Quantum.HabboHotel.Rooms.Slots
{
    /// <summary>
    /// One text slot of a room (declared nowhere; written from its callers, the slot text update
    /// and its reply): its number in the room and its text, from room_slots.
    /// </summary>
    public class RoomSlot
    {
        public int Id;
        public string Text;

        public RoomSlot(DataRow row)
        {
            Id = Convert.ToInt32(row["slot_id"]);
            Text = Convert.ToString(row["text"]);
        }
    }
}
