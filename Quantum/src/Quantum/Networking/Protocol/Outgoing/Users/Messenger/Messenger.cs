/*
 * Declares two ServerPacket subclasses that add no constructor or members.
 */
namespace Quantum.Networking.Protocol.Outgoing.Users.Messenger
{
    class FriendListUpdateComposer : ServerPacket
    {
    }
    class MessengerSearchResultComposer : ServerPacket
    {
    }
}
