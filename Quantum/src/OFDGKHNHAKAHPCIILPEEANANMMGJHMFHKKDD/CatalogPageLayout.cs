/*
 * Stores the id, page id and enabled and visible flags of a catalog page layout entry. Enabled and
 * Visible are public fields that also have get and set methods over the same storage, so writes
 * through either path are seen by the other.
 */
namespace OFDGKHNHAKAHPCIILPEEANANMMGJHMFHKKDD
{
    using System.Runtime.CompilerServices;
    using LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI;

    public partial class CatalogPageLayout
    {
        private int _id;
        private int _pageId;
        public bool Enabled;
        public bool Visible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CatalogPageLayout(
            int id,
            int pageId,
            bool enabled,
            bool visible)
        {
                // Both static calls run before any field is assigned, so
                // AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL receives the instance with _id and _pageId
                // at 0 and both flags false.
                EnsureInitialized();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);

                this._id = id;
                this._pageId = pageId;
                this.Enabled = enabled;
                this.Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId()
        {
            return this._id;
        }

        /// <summary>
        /// No check is made; any int, including a negative one, is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetId(int e)
        {
            this._id = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetPageId()
        {
            return this._pageId;
        }

        /// <summary>
        /// Changes only the stored page id; nothing here checks that a page with that id exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPageId(int e)
        {
            this._pageId = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetEnabled()
        {
            return this.Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEnabled(bool e)
        {
            this.Enabled = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetVisible()
        {
            return this.Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVisible(bool e)
        {
            this.Visible = e;
        }

        /// <summary>
        /// Makes the same static call that CatalogPage's constructor makes before setting its
        /// fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// Returns a fixed value and reads no state.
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
    }
}
