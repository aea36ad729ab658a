namespace Quantum.Server.Api.Client
{
    /// <summary>
    ///  Class for an item type.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Items carry no Guid; the Frame dictionary key identifies them.
        /// </summary>
        public string Name { get; set; }
        public string Notes { get; set; }
    }
}
