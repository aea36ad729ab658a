/*
 * Sends a catalog page to the client. It reads the page id, skips one integer and reads a mode
 * string. If the page exists, is enabled and visible, and meets the user's rank and VIP limits, it
 * records catalog activity and may store the page as pending. It then sends the page. Pages using
 * the club_buy or vip_buy template also get a subscription offers packet built from the page's
 * items.
 */
using System.Linq;
using Quantum.Habbo;
using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;
using Quantum.Communication;
using Revision = Quantum.Communication.ClientRevision;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    public class GetCatalogPageEvent : IPacketEvent
    {
        #region Methods
        public void Parse(GameClient session, ClientPacket Packet)
        {
            int pageId = Packet.PopInt();
            // This integer is read only to move past it, and its value is unused.
            Packet.PopInt();
            string cataMode = Packet.PopString();

            CatalogPage page;
            if (!QuantumEnvironment.GetGame().GetCatalog().MHGKLCPADENCHGFJGGLBNHDKEBDEKPNFJBBD(pageId, out page))
                return;

            if (!page.GetEnabled() || !page.GetVisible() || page.GetMinimumRank() > session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI)
                return;

            if (page.GetMinimumVip() > session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().VIPRank)
                return;

            session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().UpdateCatalogActivity();

            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PendingCatalogAction == "selectid")
                session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().SetPendingCatalogPage(page.GetId());

            // The last argument is true for every client revision except
            // AIR63_201604071643_880109953.
            session.SendPacket(new CatalogPageComposer(page, cataMode, session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ != Revision.AIR63_201604071643_880109953));

            if (page.GetTemplate() == "club_buy" || page.GetTemplate() == "vip_buy")
                session.SendPacket(new NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE.SubscriptionOffersComposer(page.GetItems().Values.ToList()));
        }
    #endregion Methods
        }
}
