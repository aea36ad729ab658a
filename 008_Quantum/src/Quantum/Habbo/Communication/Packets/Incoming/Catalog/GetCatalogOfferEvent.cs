using Quantum.Habbo;
using Quantum.Habbo.Catalog;
using Quantum.Habbo.Communication.Encoding.Datastream;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    /// <summary>
    /// Answers a request for one catalog offer by id, sending nothing unless the offer's page is
    /// shown to this user.
    /// </summary>
    class GetCatalogOfferEvent : IPacketEvent
    {
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            int offerId = Packet.PopInt();

            if (!QuantumEnvironment.GetGame().GetCatalog().ItemOffers.ContainsKey(offerId))
                return;

            int pageId = QuantumEnvironment.GetGame().GetCatalog().ItemOffers[offerId];

            CatalogPage page;
            if (!QuantumEnvironment.GetGame().GetCatalog().TryGetPage(pageId, out page))
                return;

            if (!page.Enabled || !page.Visible || page.MinimumRank > Session.Habbo.Rank)
                return;

            // The membership check applies only to rank 1 users; higher ranks see the offer
            // whatever their membership level.
            if (page.MinimumVIP > Session.Habbo.VIPRank && Session.Habbo.Rank == 1)
                return;

            // The offer must also sit on the page it is mapped to; otherwise nothing is sent.
            if (!page.ItemOffers.ContainsKey(offerId))
                return;

            CatalogItem item = page.ItemOffers[offerId];
            if (item != null)
                Session.SendMessage(new CatalogOfferComposer(item));
        }
    }
}
