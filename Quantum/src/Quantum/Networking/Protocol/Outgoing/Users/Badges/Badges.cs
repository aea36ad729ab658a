/*
 * Declares two ServerPacket subclasses that add no constructor or members.
 */
namespace Quantum.Networking.Protocol.Outgoing.Users.Badges
{
    class BadgesComposer : ServerPacket
    {
    }
    class BadgePointLimitsComposer : ServerPacket
    {
    }
}
