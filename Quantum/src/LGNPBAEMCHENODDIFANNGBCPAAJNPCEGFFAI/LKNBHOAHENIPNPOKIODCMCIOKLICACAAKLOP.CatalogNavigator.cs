using System.Runtime.CompilerServices;

namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    /// <summary>
    /// What the catalog's composers (the subscription offers, AJPCJG…'s helpers) read of a catalog
    /// item besides what the page reads: the row's id, which the catalog sets as it loads the row;
    /// its two prices, a further number and the club subscription it sells, which catalog_items
    /// keeps none of, so nothing sets them.
    /// </summary>
    public partial class LKNBHOAHENIPNPOKIODCMCIOKLICACAAKLOP
    {
        public int Id;
        public int Cost;
        public int SecondCost;
        public int Number;
        public Quantum.Catalog.SubscriptionOffer Subscription;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId() => Id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BAFBMMLCJJONEEIENIKNMNDKDBGIALGECNBN() => Cost;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OLPKPHIEBCOCAKCPCAFBPJJKIPOBHJMHFHGL() => SecondCost;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JMAJNKFNFGDIILAKDADABBLGPFOBIALNDBHM() => Number;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quantum.Catalog.SubscriptionOffer CFMPLFABLAIADLGPEJEHBKFMBFHMJDAIILLE() => Subscription;
    }
}
