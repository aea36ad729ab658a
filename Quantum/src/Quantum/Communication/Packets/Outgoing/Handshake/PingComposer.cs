namespace Quantum.Communication.Packets.Outgoing.Handshake
{
    /// <summary>
    /// The ping the client manager sends its logged-in clients every ten seconds; it carries no
    /// values, and the client's answer resets its count of missed pings.
    /// </summary>
    public class PingComposer : ServerPacket
    {
        public PingComposer() : base(ServerPacketHeader.PingComposer)
        {
        }
    }
}
