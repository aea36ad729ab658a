using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    public partial class DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK
    {
        private readonly Dictionary<int, CatalogPage> _pages = new Dictionary<int, CatalogPage>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK()
        {
            // Each page's items by page id, and every offer's page (offer id to page id), which
            // the page keeps its own offers from.
            Dictionary<int, Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>> items = new Dictionary<int, Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>>();
            Dictionary<int, int> itemOffers = ItemOffers;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `page_id`, `item_id`, `offer_id` FROM `catalog_items`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    int pageId = Convert.ToInt32(row["page_id"]);
                    int offerId = Convert.ToInt32(row["offer_id"]);
                    if (!items.ContainsKey(pageId))
                        items[pageId] = new Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>();
                    items[pageId][id] = new LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP(Convert.ToInt32(row["item_id"]), offerId) { Id = id };
                    if (offerId != -1 && !itemOffers.ContainsKey(offerId))
                        itemOffers[offerId] = pageId;
                }

                dbClient.SetQuery("SELECT * FROM `catalog_pages` ORDER BY `order_num`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    _pages[id] = new CatalogPage(id, Convert.ToInt32(row["parent_id"]), Convert.ToString(row["enabled"]), Convert.ToString(row["caption"]), Convert.ToString(row["page_link"]), Convert.ToInt32(row["icon_image"]), Convert.ToInt32(row["min_rank"]), Convert.ToInt32(row["min_vip"]), Convert.ToString(row["visible"]), Convert.ToString(row["page_layout"]), Convert.ToString(row["page_strings_1"]), Convert.ToString(row["page_strings_2"]), items.ContainsKey(id) ? items[id] : new Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>(), ref itemOffers);
                }
            }
        }

        /// <summary>
        /// The page of the given id; false, with null, for an id the catalog doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MHGKLCPADENCHGFJGGLBNHDKEBDEKPNFJBBD(int id, out CatalogPage page)
        {
            return _pages.TryGetValue(id, out page);
        }

        /// <summary>
        /// The pages under a parent (-1: the top ones) that the session's user has the rank for,
        /// in their order; the options the client sends with the index don't narrow it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<CatalogPage> KEBPDPBHJKAIMHLCDFLCBEAGOIBEAPMIEODE(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int parentId, string[] options)
        {
            int rank = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD();
            return _pages.Values.Where(page => page.GetParentId() == parentId && page.GetMinimumRank() <= rank).ToList();
        }
    }
}
