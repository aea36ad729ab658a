namespace Quantum.Communication.Packets.Outgoing
{
    /// <summary>
    /// The bare reply to a request (declared nowhere; written from its caller, the request event,
    /// which sends it with no values to every request).
    /// </summary>
    class ResponseComposer : ServerPacket
    {
        public ResponseComposer() : base(ServerPacketHeader.ResponseComposer)
        {
        }
    }
}
