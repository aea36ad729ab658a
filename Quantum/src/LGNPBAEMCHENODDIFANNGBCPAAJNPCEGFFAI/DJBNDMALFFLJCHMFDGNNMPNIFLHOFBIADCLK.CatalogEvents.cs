using System.Collections.Generic;

namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    public partial class DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK
    {
        /// <summary>
        /// Every offer's page (offer id to page id), as the loading fills it and the offer request
        /// (GetCatalogOfferEvent) reads it.
        /// </summary>
        public readonly Dictionary<int, int> ItemOffers = new Dictionary<int, int>();
    }
}
