/*
 * Answers a marketplace configuration request by sending a new composer. Nothing is read from the
 * incoming packet, so its payload is ignored.
 */
using Quantum.Habbo;
using Quantum.Communication;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    public class GetMarketplaceConfigurationEvent : IPacketEvent
    {
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            Session.SendPacket(new MarketplaceConfigurationComposer());
        }
    }
}
