namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// This class is for setting up type info for all tables using any of the attribute classes.
    /// </summary>
    public class Attribute
    {
        /// <summary>
        /// When true, the attribute's allowed values are given as EnumerationValue entries that
        /// refer to it.
        /// </summary>
        public bool IsEnumeration { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
    }
}
