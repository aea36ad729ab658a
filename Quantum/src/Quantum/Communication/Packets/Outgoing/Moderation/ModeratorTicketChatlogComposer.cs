using Quantum.HabboHotel.Moderation;
using RoomData = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI;

namespace Quantum.Communication.Packets.Outgoing.Moderation
{
    /// <summary>
    /// The chat log a ticket carries, for staff (declared nowhere; written from its caller, the
    /// ticket chat log request): the ticket's id, its sender and reported user, the room's id and
    /// name, the time given, then the ticket's chat lines ("user id: text").
    /// </summary>
    class ModeratorTicketChatlogComposer : ServerPacket
    {
        public ModeratorTicketChatlogComposer(ModerationTicket ticket, RoomData data, double timestamp) : base(ServerPacketHeader.ModeratorTicketChatlogComposer)
        {
            WriteInteger(ticket.Id);
            WriteInteger(ticket.SenderId);
            WriteInteger(ticket.ReportedId);
            WriteInteger(data.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            WriteString(data.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            WriteInteger((int)timestamp);
            WriteInteger(ticket.Chats.Count);
            foreach (string line in ticket.Chats)
            {
                WriteString(line);
            }
        }
    }
}
