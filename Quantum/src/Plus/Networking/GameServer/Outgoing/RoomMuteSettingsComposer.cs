namespace Plus.Networking.GameServer.Outgoing
{
    /// <summary>
    /// Whether the room is muted (declared nowhere; written from its caller, the room mute toggle,
    /// which sends it to the room after flipping the room's RoomMuted).
    /// </summary>
    public class RoomMuteSettingsComposer : ServerPacket
    {
        public RoomMuteSettingsComposer(bool muted) : base(ServerPacketHeader.RoomMuteSettingsComposer)
        {
            WriteBoolean(muted);
        }
    }
}
