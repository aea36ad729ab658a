/*
 * Pairs an optional item id and attribute id with an untyped value.
 */
using System;

namespace Quantum.Server.Api.Client
{
    public class AttributeValue
    {
        public Guid? ItemId { get; set; }
        public Guid? AttributeId { get; set; }
        public object Value { get; set; }
    }
}
