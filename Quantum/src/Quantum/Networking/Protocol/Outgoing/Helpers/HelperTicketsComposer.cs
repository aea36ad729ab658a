/*
 * Declares a ServerPacket subclass that adds no constructor or members.
 */
namespace Quantum.Networking.Protocol.Outgoing.Helpers
{
    class HelperTicketsComposer : ServerPacket
    {
    }
}
