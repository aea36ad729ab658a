using System;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// A named value of an enumeration attribute.
    /// </summary>
    public class EnumerationValue
    {
        /// <summary>
        /// Refers to the key of the enumeration attribute this value belongs to.
        /// </summary>
        public Guid? AttributeId { get; set; }
        public string Name { get; set; }
    }
}
