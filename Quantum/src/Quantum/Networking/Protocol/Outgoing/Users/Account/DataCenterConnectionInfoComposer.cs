/*
 * Declares a packet with the data-center connection header that writes no body fields.
 */
namespace Quantum.Networking.Protocol.Outgoing.Users.Account
{
    class DataCenterConnectionInfoComposer : ServerPacket
    {
        public DataCenterConnectionInfoComposer() : base(ServerPacketHeader.DataCenterConnectionInfoMessageComposer)
        {
        }
    }
}
