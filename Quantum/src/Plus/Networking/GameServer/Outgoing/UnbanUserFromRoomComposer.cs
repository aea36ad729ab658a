namespace Plus.Networking.GameServer.Outgoing
{
    /// <summary>
    /// A user's room ban lifted (declared nowhere; written from its caller, the room unban, which
    /// sends it to the one who asked): the room's id and the user's. Header 2612 (no file gives one).
    /// </summary>
    public class UnbanUserFromRoomComposer : ServerPacket
    {
        public UnbanUserFromRoomComposer(int roomId, int userId) : base((ServerPacketHeader)2612)
        {
            WriteInteger(roomId);
            WriteInteger(userId);
        }
    }
}
