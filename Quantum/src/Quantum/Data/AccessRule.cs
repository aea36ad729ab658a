/*
 * Holds a rule made of four fuse strings, two load numbers and a catalog page id, each behind a
 * getter and setter, and resolves that page id to a page from the running game's catalog on
 * request.
 */
using HabboEncryption;

namespace Quantum.Data
{
    public class AccessRule
    {
        private string _fuse1;
        private string _fuse2;
        private string _fuse3;
        private string _fuse4;
        private int _load1;
        private int _load2;
        private int _pageId;

        public string GetFuse1()     => _fuse1;
        public void SetFuse1(string e)   => _fuse1 = e;

        public string GetFuse2()    => _fuse2;
        public void SetFuse2(string e) => _fuse2 = e;

        public string GetFuse3()   => _fuse3;
        public void SetFuse3(string e)   => _fuse3 = e;

        public string GetFuse4()  => _fuse4;
        public void SetFuse4(string e)  => _fuse4 = e;

        public int GetLoad1() => _load1;
        public void SetLoad1(int e) => _load1 = e;

        public int GetLoad2() => _load2;
        public void SetLoad2(int e) => _load2 = e;

        public int GetPageId()   => _pageId;
        public void SetPageId(int e)    => _pageId = e;

        public Catalog.CatalogPage GetLinkedPage()
        {
            // A page id of zero or below means no linked page, so null is returned without
            // touching the game; e.g. id 0 gives null, while id 5 asks the catalog for page 5.
            if (GetPageId() < 1) { return null; }
            return (Catalog.CatalogPage)((Hotel.Game)Core.ServerEnvironment.GetGame()).GetCatalog().GetPage(GetPageId());
        }

        public bool HasFuse4()
        {
            // Null and empty strings both count as having no fourth fuse.
            return !string.IsNullOrEmpty(GetFuse4());
        }

        internal static bool IsEnabled() => true;

        internal static bool IsDisabled() => false;

        internal static object GetGameInstance() => Core.ServerEnvironment.GetGame();

        /// <summary>
        /// The cast expects e to be a Catalog.CatalogManager and throws InvalidCastException for
        /// any other object.
        /// </summary>
        internal static object GetPage(object e, int m) => ((Catalog.CatalogManager)e).GetPage(m);
    }
}
