using System.Linq;
using Quantum.Habbo;
using Quantum.Habbo.Catalog;
using Quantum.Habbo.Communication.Encoding.Datastream;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    public class GetCatalogPageEvent : IPacketEvent
    {
        #region Methods
        public void Parse(GameClient session, ClientPacket Packet)
        {
            int pageId = Packet.PopInt();
            Packet.PopInt();
            string cataMode = Packet.PopString();

            CatalogPage page;
            if (!QuantumEnvironment.GetGame().GetCatalog().TryGetPage(pageId, out page))
                return;

            if (!page.Enabled || !page.Visible || page.MinimumRank > session.Habbo.Rank)
                return;

            if (page.MinimumVIP > session.Habbo.VIPRank)
                return;

            // Activity is updated only after every access check has passed.
            session.Habbo.UpdateCatalogActivity();

            // While a "selectid" action is pending, the opened page id is stored for it.
            if (session.Habbo.PendingCatalogAction == "selectid")
                session.Habbo.SetPendingCatalogPage(page.Id);

            // The last argument is false only for the one named client revision, so the page is
            // encoded differently for it.
            session.SendMessage(new CatalogPageComposer(page, cataMode, session.ClientInfo.Revision != Revision.AIR63_201604071643_880109953));

            // Club and membership pages also need their offers sent after the page itself.
            if (page.Template == "club_buy" || page.Template == "vip_buy")
                session.SendMessage(new ClubOffersComposer(page.Items.Values.ToList()));
        }
    #endregion Methods
        }
}
