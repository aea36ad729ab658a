using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;

namespace Quantum.Habbo.Communication.Packets.Outgoing.Catalog
{
    /// <summary>
    /// One catalog page (declared nowhere; written from its caller, the page request
    /// GetCatalogPageEvent, which passes the page, the catalog mode the client asked in and
    /// whether the client is other than the one named release): the page's id, the mode, its
    /// layout, its two string lists, its items (each as the offer reply writes one: id, furniture,
    /// offer id), then the flag, in the order passed.
    /// </summary>
    public class CatalogPageComposer : ServerPacket
    {
        public CatalogPageComposer(CatalogPage page, string mode, bool flag) : base((ServerPacketHeader)2661)
        {
            WriteInteger(page.GetId());
            WriteString(mode);
            WriteString(page.GetTemplate());
            WriteInteger(page.GetPageStrings1().Count);
            foreach (string text in page.GetPageStrings1())
                WriteString(text);
            WriteInteger(page.GetPageStrings2().Count);
            foreach (string text in page.GetPageStrings2())
                WriteString(text);
            WriteInteger(page.GetItems().Count);
            foreach (LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP item in page.GetItems().Values)
            {
                WriteInteger(item.Id);
                WriteInteger(item.BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ());
                WriteInteger(item.OfferId);
            }
            WriteBoolean(flag);
        }
    }
}
