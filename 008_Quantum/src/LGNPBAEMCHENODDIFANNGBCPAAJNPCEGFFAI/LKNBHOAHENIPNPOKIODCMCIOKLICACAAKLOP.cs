using System.Runtime.CompilerServices;

namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    /// <summary>
    /// A catalog item, one catalog_items row: its id, the furniture it sells and the offer id its
    /// page lists it under.
    /// </summary>
    public class LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP
    {
        private readonly int _id;
        private readonly int _itemId;
        public int OfferId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP(int id, int itemId, int offerId)
        {
            _id = id;
            _itemId = itemId;
            OfferId = offerId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DKGCEICEBABGEEBFLGEFCLECINOEGEANJGHE()
        {
            return _id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BFBGBEOJJKOBKLKEBAMEHMKANJGMOPFDBLJJ()
        {
            return _itemId;
        }
    }
}
