namespace Quantum.Habbo.Communication.Packets.Outgoing.Catalog
{
    /// <summary>
    /// The reply to the gift wrapping configuration request (declared nowhere; written from its caller,
    /// GetGiftWrappingConfigurationEvent, which passes nothing): it carries only its header.
    /// </summary>
    public class GiftWrappingConfigurationComposer : ServerPacket
    {
        public GiftWrappingConfigurationComposer() : base((ServerPacketHeader)2662)
        {
        }
    }
}
