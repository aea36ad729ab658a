using CatalogItem = LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP;

namespace Quantum.Habbo.Communication.Packets.Outgoing.Catalog
{
    /// <summary>
    /// One catalog offer (declared nowhere; written from its caller, the offer request
    /// GetCatalogOfferEvent, which passes the offer's catalog item): the item's catalog_items row
    /// as the catalog keeps it: its id, the furniture it sells and its offer id.
    /// </summary>
    public class CatalogOfferComposer : ServerPacket
    {
        public CatalogOfferComposer(CatalogItem item) : base((ServerPacketHeader)2660)
        {
            WriteInteger(item.Id);
            WriteInteger(item.BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ());
            WriteInteger(item.OfferId);
        }
    }
}
