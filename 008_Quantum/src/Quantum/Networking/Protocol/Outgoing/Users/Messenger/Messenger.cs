namespace Quantum.Networking.Protocol.Outgoing.Users.Messenger
{
    /// <summary>
    /// Declares the message type with no fields or constructor.
    /// </summary>
    class FriendListUpdateComposer : PacketLibrary.ServerPacket
    {
    }
    class MessengerSearchResultComposer : PacketLibrary.ServerPacket
    {
    }
}
