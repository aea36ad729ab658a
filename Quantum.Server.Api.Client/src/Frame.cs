/*
 * Groups attributes, attribute values, enumeration values, interests, items, people and periods
 * into one object, with six of these collections keyed by Guid.
 */
using System.Collections.Generic;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// Frame is the write/read unit for the API.
    /// </summary>
    public class Frame
    {
        public Dictionary<System.Guid, Attribute> Attributes { get; set; }
        /// <summary>
        /// Attribute values have no key of their own; each refers to its item and attribute only
        /// through its ItemId and AttributeId.
        /// </summary>
        public List<AttributeValue> AttributeValues { get; set; }
        public Dictionary<System.Guid, EnumerationValue> EnumerationValues { get; set; }
        public Dictionary<System.Guid, Interest> Interests { get; set; }
        public Dictionary<System.Guid, Item> Items { get; set; }
        public Dictionary<System.Guid, Person> People { get; set; }
        public Dictionary<System.Guid, Period> Periods { get; set; }
    }
}
