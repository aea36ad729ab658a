using System;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The membership level the catalog's page and offer requests compare a page's minimum
        /// with (declared nowhere): the level (pack) of the user's running membership, 0 without one.
        /// </summary>
        public int VIPRank => _component7 != null && _component7.CCGDPGMINMBEOADCFHHDMFPIHIBFCNFPEAIF() ? _component7.FIGJDOIJGJIEHAOKFLGCCKHPPMFLGNLEPDAO : 0;

        /// <summary>When the user last opened a catalog page (declared nowhere; nothing reads it).</summary>
        public DateTime CatalogActivity;

        /// <summary>The catalog action waiting for a page (declared nowhere; nothing sets it).</summary>
        public string PendingCatalogAction;

        /// <summary>The page opened for the waiting action (declared nowhere; nothing reads it).</summary>
        public int PendingCatalogPage;

        public void UpdateCatalogActivity() => CatalogActivity = DateTime.Now;

        public void SetPendingCatalogPage(int pageId) => PendingCatalogPage = pageId;
    }
}
