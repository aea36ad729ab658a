/*
 * Holds one catalog page's settings. The constructor converts its textual "1" flags to booleans,
 * splits two pipe-separated strings into lists and picks out the offers that belong to the page;
 * the rest of the class reads or overwrites single fields. The item dictionary is stored as given.
 * The offer dictionary is built once from the items and an offer-to-page map, so later changes to
 * the items do not update it. PageHasParentId and GetParentIdOf read parent ids of pages through a
 * lookup or a cast.
 */
namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    using OFDGKHNHAKAHPCIILPEEANANMMGJHMFHKKDD;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class CatalogPage
    {
        private int _id;
        private int _parentId;
        private string _caption;
        private string _pageLink;
        private int _icon;
        private int _minimumRank;
        private int _minimumVip;
        private bool _visible;
        private bool _enabled;
        private string _template;
        private List<string> _pageStrings1;
        private List<string> _pageStrings2;
        /// <summary>
        /// Holds the dictionary object passed to the constructor rather than a copy, so the caller
        /// and this page see the same entries.
        /// </summary>
        private Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> _items;
        /// <summary>
        /// Keyed by offer id; each value is an entry of _items whose OfferId equals the key, and
        /// whose offer id mapped to this page's id at construction.
        /// </summary>
        private Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> _itemOffers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CatalogPage(
            int id,
            int parentId,
            string enabled,
            string caption,
            string pageLink,
            int icon,
            int minimumRank,
            int minimumVip,
            string visible,
            string template,
            string pageStrings1,
            string pageStrings2,
            Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> items,
            ref Dictionary<int, int> itemOffers) 
        {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
                this._id = id;
                this._parentId = parentId;
                // Only the exact text "1" gives true; "0", "true", " 1" or null all give false.
                this._enabled = enabled == "1";
                this._caption = caption;
                // A null, empty or whitespace link falls back to "_p" plus the id, e.g. id 12
                // gives "_p12".
                this._pageLink = string.IsNullOrWhiteSpace(pageLink) ? "_p" + id : pageLink;
                this._icon = icon;
                this._minimumRank = minimumRank;
                this._minimumVip = minimumVip;
                this._visible = visible == "1";
                this._template = template;

                // Split always yields at least one element, so the list is always created: an
                // empty string gives one empty entry and "a||b" gives "a", "", "b". A null
                // argument throws here, before the later fields are set.
                foreach (var item in pageStrings1.Split('|'))
                {
                    if (this._pageStrings1 == null)
                        this._pageStrings1 = new List<string>();

                    this._pageStrings1.Add(item);
                }

                // Same splitting as above, applied separately to the second string.
                foreach (var item in pageStrings2.Split('|'))
                {
                    if (this._pageStrings2 == null)
                        this._pageStrings2 = new List<string>();

                    this._pageStrings2.Add(item);
                }

                this._items = items;
                this._itemOffers = new Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>();

                // Each key of itemOffers is an offer id and its value a page id; only keys whose
                // value equals this page's id are used, e.g. with {5:12, 6:3} and id 12 only offer
                // 5 is considered. For each such key the items are scanned and the first item
                // whose OfferId matches is stored. Later matches are skipped by the ContainsKey
                // check, which also keeps Add from throwing on a duplicate key. Keys with no
                // matching item are left out.
                foreach (var item in itemOffers.Keys)
                {
                    if (itemOffers[item] == id)
                    {
                        foreach (var offer in this._items.Values)
                        {
                            if (offer.OfferId == item && !this._itemOffers.ContainsKey(item))
                                this._itemOffers.Add(item, offer);
                        }
                    }
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId()
        {
                return this._id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetId(int e)
        {
                this._id = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetParentId()
        {
                return this._parentId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetParentId(int e)
        {
                this._parentId = e;
        }

        /// <summary>
        /// Looks up page e through the static call chain and returns false when the lookup reports
        /// no page. Otherwise it returns true only when that page's parent id is e itself; this
        /// instance's own fields are not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PageHasParentId(int e)
        {
                CatalogPage page;

                if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().PPJNPPELHGONFOILDCNKEFJHOFMJILEANCEB().MHGKLCPADENCHGFJGGLBNHDKEBDEKPNFJBBD(e, out page))
                    return false;

                return page.GetParentId() == e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetEnabled()
        {
                return this._enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEnabled(bool e)
        {
                this._enabled = e;
        }

        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._caption;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._caption = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPageLink()
        {
                return this._pageLink;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPageLink(string e)
        {
                this._pageLink = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIcon()
        {
                return this._icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIcon(int e)
        {
                this._icon = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMinimumRank()
        {
                return this._minimumRank;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMinimumRank(int e)
        {
                this._minimumRank = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMinimumVip()
        {
                return this._minimumVip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMinimumVip(int e)
        {
                this._minimumVip = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetVisible()
        {
                return this._visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVisible(bool e)
        {
                this._visible = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTemplate()
        {
                return this._template;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTemplate(string e)
        {
                this._template = e;
        }

        /// <summary>
        /// Returns the stored list itself, so edits made by the caller change this page's strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetPageStrings1()
        {
                return this._pageStrings1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPageStrings1(List<string> e)
        {
                this._pageStrings1 = e;
        }

        /// <summary>
        /// Also returns the live list rather than a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetPageStrings2()
        {
                return this._pageStrings2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPageStrings2(List<string> e)
        {
                this._pageStrings2 = e;
        }

        /// <summary>
        /// Returns the dictionary passed to the constructor; items added to it later are not
        /// reflected in GetItemOffers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> GetItems()
        {
                return this._items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItems(Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> e)
        {
                this._items = e;
        }

        /// <summary>
        /// Scans every item in turn and collects those whose BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ()
        /// value equals e, in the dictionary's enumeration order. It builds a new list on each call
        /// and returns an empty list, not null, when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> GetItemsByItemId(int e)
        {
                var list = new List<LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP>();

                foreach (var item in this._items.Values)
                {
                    if (item.BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ() == e)
                        list.Add(item);
                }

                return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> GetItemOffers()
        {
                return this._itemOffers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItemOffers(Dictionary<int, LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP> e)
        {
                this._itemOffers = e;
        }

        /// <summary>
        /// These return a constant and read no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }

        /// <summary>
        /// Casts e to CatalogPage, so any other type throws InvalidCastException, and null throws
        /// NullReferenceException when GetParentId is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetParentIdOf(object e)
        {
            return ((CatalogPage)e).GetParentId();
        }
    }
}
