namespace Quantum.Habbo.Communication.Packets.Outgoing.Catalog
{
    /// <summary>
    /// The reply to the marketplace configuration request (declared nowhere; written from its caller,
    /// GetMarketplaceConfigurationEvent, which passes nothing): it carries only its header.
    /// </summary>
    public class MarketplaceConfigurationComposer : ServerPacket
    {
        public MarketplaceConfigurationComposer() : base((ServerPacketHeader)2663)
        {
        }
    }
}
