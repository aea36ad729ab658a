using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Quantum.HabboHotel.Moderation
{
    /// <summary>
    /// One ticket of moderation_tickets as staff read it (declared nowhere; written from its
    /// callers, the ticket chat log request and its reply): its id, sender, reported user, the room
    /// it was raised in, the time it was raised and the chat lines it carries.
    /// </summary>
    public class ModerationTicket
    {
        public int Id;
        public int SenderId;
        public int ReportedId;
        public int RoomId;
        public double Timestamp;
        public List<string> Chats;

        public ModerationTicket(DataRow row)
        {
            Id = Convert.ToInt32(row["id"]);
            SenderId = Convert.ToInt32(row["sender_id"]);
            ReportedId = Convert.ToInt32(row["reported_id"]);
            RoomId = Convert.ToInt32(row["room_id"]);
            Timestamp = Convert.ToDouble(row["timestamp"]);
            Chats = Convert.ToString(row["chats"]).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
