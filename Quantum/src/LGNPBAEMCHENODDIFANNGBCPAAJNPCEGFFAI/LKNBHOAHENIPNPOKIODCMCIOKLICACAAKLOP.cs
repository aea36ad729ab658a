using System.Runtime.CompilerServices;

namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    /// <summary>
    /// A catalog item, one catalog_items row: the furniture it sells and the offer id its page
    /// lists it under, as the page reads them.
    /// </summary>
    public partial class LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP
    {
        private readonly int _itemId;
        public int OfferId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP(int itemId, int offerId)
        {
            _itemId = itemId;
            OfferId = offerId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ()
        {
            return _itemId;
        }
    }
}
