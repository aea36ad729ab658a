/*
 * Answers a client request for a single catalog offer. It reads the offer id, finds the page that
 * holds it, and checks that the page is enabled and visible and meets the rank and VIP limits.
 * Only then does it send that one offer back. If any lookup or check fails, the handler returns
 * with no reply.
 */
using Quantum.Habbo;
using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;
using Quantum.Communication;
using CatalogItem = LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    class GetCatalogOfferEvent : IPacketEvent
    {
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            int offerId = Packet.PopInt();

            if (!QuantumEnvironment.GetGame().GetCatalog().ItemOffers.ContainsKey(offerId))
                return;

            int pageId = QuantumEnvironment.GetGame().GetCatalog().ItemOffers[offerId];

            CatalogPage page;
            if (!QuantumEnvironment.GetGame().GetCatalog().MHGKLCPADENCHGFJGGLBNHDKEBDEKPNFJBBD(pageId, out page))
                return;

            if (!page.GetEnabled() || !page.GetVisible() || page.GetMinimumRank() > Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI)
                return;

            // The VIP limit blocks the reply only when the user value compared to the page's
            // minimum rank equals 1. For any other value, a low VIP rank is not checked here.
            if (page.GetMinimumVip() > Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().VIPRank && Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI == 1)
                return;

            // The offer must also be listed on the page itself, not just in the catalog-wide offer
            // table.
            if (!page.GetItemOffers().ContainsKey(offerId))
                return;

            CatalogItem item = page.GetItemOffers()[offerId];
            if (item != null)
                Session.SendPacket(new CatalogOfferComposer(item));
        }
    }
}
