using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Communication.Packets.Outgoing.Rooms.Settings
{
    /// <summary>
    /// The users banned from a room (declared nowhere; written from its caller, the banned users
    /// request, which passes the room): the room's id, then how many are banned and each one's id.
    /// Header 2611 (no file gives one).
    /// </summary>
    public class GetRoomBannedUsersComposer : ServerPacket
    {
        public GetRoomBannedUsersComposer(Room room) : base((ServerPacketHeader)2611)
        {
            WriteInteger(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            WriteInteger(room.GetBannedUsers().Count);
            foreach (int userId in room.GetBannedUsers())
            {
                WriteInteger(userId);
            }
        }
    }
}
