using System;
using System.Data;
using Quantum.Database.Interfaces;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Communication.Packets.Outgoing.Moderation
{
    /// <summary>
    /// A room's chat log for staff (declared nowhere; written from its caller, the room chat log
    /// request): the room's id and name, then the lines the chat log holds for it (chatlogs, which
    /// the chat's log queue fills), oldest first, each with its time, the speaker's id and name and
    /// the text.
    /// </summary>
    class ModeratorRoomChatlogComposer : ServerPacket
    {
        public ModeratorRoomChatlogComposer(Room room) : base(ServerPacketHeader.ModeratorRoomChatlogComposer)
        {
            DataTable lines;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT c.`timestamp`, c.`user_id`, IFNULL(u.`username`, '') AS `username`, c.`message` FROM `chatlogs` c LEFT JOIN `users` u ON u.`id` = c.`user_id` WHERE c.`room_id` = @room ORDER BY c.`id`");
                dbClient.AddParameter("room", room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                lines = dbClient.GetTable();
            }

            WriteInteger(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            WriteString(room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            WriteInteger(lines.Rows.Count);
            foreach (DataRow line in lines.Rows)
            {
                WriteInteger(Convert.ToInt32(line["timestamp"]));
                WriteInteger(Convert.ToInt32(line["user_id"]));
                WriteString(Convert.ToString(line["username"]));
                WriteString(Convert.ToString(line["message"]));
            }
        }
    }
}
