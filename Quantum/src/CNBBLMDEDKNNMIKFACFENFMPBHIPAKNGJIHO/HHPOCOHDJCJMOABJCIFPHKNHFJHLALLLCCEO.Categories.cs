using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    public partial class HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO
    {
        private List<NavigatorEntry> _topLevelItems = new List<NavigatorEntry>();
        private List<NavigatorCategory> _categories = new List<NavigatorCategory>();

        /// <summary>
        /// Loads the top-level views (navigator_toplevel) and the enabled room categories
        /// (navigator_categories, in their order).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HOAHNFIJNOECGCALIAJKOJJAKLCLJHOMPPHE()
        {
            List<NavigatorEntry> topLevelItems = new List<NavigatorEntry>();
            List<NavigatorCategory> categories = new List<NavigatorCategory>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `name`, `label`, `value` FROM `navigator_toplevel` ORDER BY `id`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                    topLevelItems.Add(new NavigatorEntry(Convert.ToInt32(row["id"]), Convert.ToString(row["name"]), Convert.ToString(row["label"]), Convert.ToString(row["value"])));

                dbClient.SetQuery("SELECT * FROM `navigator_categories` WHERE `enabled` = '1' ORDER BY `order_id`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                    categories.Add(new NavigatorCategory(Convert.ToInt32(row["id"]), Convert.ToString(row["category"]), Convert.ToString(row["category_identifier"]), Convert.ToString(row["public_name"]), Convert.ToString(row["can_do_actions"]) == "1", Convert.ToInt32(row["colour"]), Convert.ToInt32(row["required_rank"]), (ECAFLLNDHLHPLGKFHIKOAKBJBIBGNPPAKDEG)Convert.ToInt32(row["view_mode"]), Convert.ToString(row["category_type"]), Convert.ToString(row["search_allowance"]), Convert.ToInt32(row["order_id"]), true));
            }
            _topLevelItems = topLevelItems;
            _categories = categories;
        }

        /// <summary>
        /// The categories shown under a top-level view (their category).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<NavigatorCategory> OCOAIIBOMGOHMPKLLEEBCGJFHEFCANMEEIPF(string category)
        {
            return _categories.Where(c => c.GetCategory() == category).ToList();
        }

        /// <summary>
        /// The category of the given identifier, when a view name asked for is one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<NavigatorCategory> FEDBGIHMLAIIBGOHNEFJNDOKFOFLFFNBNKKF(string category)
        {
            return _categories.Where(c => c.GetCategoryIdentifier() == category).ToList();
        }

        /// <summary>
        /// The categories of the given type (the list requests' lists, PHECDP….ELCIJI…).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<NavigatorCategory> GetCategoriesOfType(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF type)
        {
            return _categories.Where(c => c.GetCategoryType() == type).ToList();
        }

        /// <summary>
        /// The top-level views.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<NavigatorEntry> JOAPMNDPACILPOLDFLHDMBNFGKDPMJMCFBMA()
        {
            return _topLevelItems;
        }
    }
}
