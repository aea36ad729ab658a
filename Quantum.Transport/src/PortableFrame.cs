/*
 * Holds a JSON-serializable copy of a Frame. The Frame constructor copies each of the frame's
 * eight collections into new containers, Newtonsoft.Json writes them under short property names,
 * and ToFrame builds a Frame again from the deserialized collections. Attribute values go through
 * a custom converter rather than default dictionary handling.
 */
namespace Quantum.Transport
{
    using System;
    using System.Collections.Generic;
    using Entities;
    using Newtonsoft.Json;
    using Attribute = Quantum.Entities.Attribute;

    /// <summary>
    /// OptIn means only members marked with JsonProperty are read or written.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PortableFrame
    {
        /// <summary>
        /// Used by deserialization; every collection stays null until JSON or a caller fills it,
        /// and ToFrame would then pass those nulls on.
        /// </summary>
        public PortableFrame()
        {
        }
        public PortableFrame(Frame frame)
        {
            // New containers mean later changes to the frame's collections don't show up here, but
            // the entries such as Attribute objects are the same references. Each cast is checked
            // at runtime, so the frame's collections must actually implement IDictionary or an
            // InvalidCastException is thrown.
            Attributes = new Dictionary<Guid, Attribute>((IDictionary<Guid, Attribute>)frame.Attributes);
            // The value is cast first to IReadOnlyDictionary and then to IDictionary, so the
            // runtime object must implement IDictionary for the copy to succeed.
            AttributeValues = new Dictionary<AttributeObjectCompositeKey, object>((IDictionary<AttributeObjectCompositeKey, object>)(IReadOnlyDictionary<AttributeObjectCompositeKey, object>)frame.AttributeValues);
            EnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>((IDictionary<Guid, AttributeCorrelation<EnumerationValue>>)frame.EnumerationValues);
            Interests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>((IDictionary<Guid, ItemPersonCorrelation<Interest>>)frame.Interests);
            Items = new Dictionary<Guid, Item>((IDictionary<Guid, Item>)frame.Items);
            People = new Dictionary<Guid, Person>((IDictionary<Guid, Person>)frame.People);
            Periods = new Dictionary<Guid, ItemPersonCorrelation<Period>>((IDictionary<Guid, ItemPersonCorrelation<Period>>)frame.Periods);
            PeriodsTiming = new HashSet<Guid>(frame.PeriodsTiming);
        }

        [JsonProperty("a")]
        public Dictionary<Guid, Attribute> Attributes { get; set; }

        [JsonProperty("v")]
        [JsonConverter(typeof(AttributeValueDictionaryJsonConverter))]
        public Dictionary<AttributeObjectCompositeKey, object> AttributeValues { get; set; }

        [JsonProperty("e")]
        public Dictionary<Guid, AttributeCorrelation<EnumerationValue>> EnumerationValues { get; set; }

        [JsonProperty("i")]
        public Dictionary<Guid, ItemPersonCorrelation<Interest>> Interests { get; set; }

        [JsonProperty("t")]
        public Dictionary<Guid, Item> Items { get; set; }

        [JsonProperty("p")]
        public Dictionary<Guid, Person> People { get; set; }

        [JsonProperty("r")]
        public Dictionary<Guid, ItemPersonCorrelation<Period>> Periods { get; set; }

        [JsonProperty("pt")]
        public HashSet<Guid> PeriodsTiming { get; set; }

        /// <summary>
        /// Passes these exact collection instances to the Frame, so they are not copied again.
        /// </summary>
        public Frame ToFrame()
        {
            return new Frame(Attributes, AttributeValues, EnumerationValues, Interests, Items, People, Periods, PeriodsTiming);
        }
    }
}
