namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// The navigator (the game's module 12): its top-level views and its room categories, loaded
    /// at start-up (its .Categories piece, which comes in with NavigatorCategory).
    /// </summary>
    public partial class HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO
    {
    }
}
