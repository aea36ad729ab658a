namespace LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI
{
    /// <summary>
    /// The catalog (the game's module 08): its pages and their items from catalog_pages and
    /// catalog_items, loaded when the game makes it (its .Pages piece, which comes in with the
    /// page, CatalogPage).
    /// </summary>
    public partial class DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK
    {
    }
}
