using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using Newtonsoft.Json;

namespace Quantum.Entities
{
    public partial class Frame
    {
        public const string XmlNamespaceUri = "http://schemas.example/quantum/frame/v1.0";

        /// <summary>
        /// A frame with every collection empty. Difference from Empty to a frame gives that frame's
        /// full contents as creates.
        /// </summary>
        public static Frame Empty { get; } = new Frame(new Dictionary<Guid, Attribute>(), new Dictionary<AttributeObjectCompositeKey, object>(), new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(), new Dictionary<Guid, ItemPersonCorrelation<Interest>>(), new Dictionary<Guid, Item>(), new Dictionary<Guid, Person>(), new Dictionary<Guid, ItemPersonCorrelation<Period>>(), Array.Empty<Guid>());

        public IReadOnlyDictionary<Guid, Attribute> Attributes { get; protected set; }

        public IReadOnlyDictionary<AttributeObjectCompositeKey, object> AttributeValues { get; protected set; }

        public IReadOnlyDictionary<Guid, AttributeCorrelation<EnumerationValue>> EnumerationValues { get; protected set; }

        public IReadOnlyDictionary<Guid, ItemPersonCorrelation<Interest>> Interests { get; protected set; }

        public IReadOnlyDictionary<Guid, Item> Items { get; protected set; }

        public IReadOnlyDictionary<Guid, Person> People { get; protected set; }

        public IReadOnlyDictionary<Guid, ItemPersonCorrelation<Period>> Periods { get; protected set; }

        public IReadOnlyCollection<Guid> PeriodsTiming { get; protected set; }

        protected Frame() { }

        /// <summary>
        /// Each dictionary is copied into a new one, and values with a Clone method are cloned, so
        /// later changes to the arguments or their values do not reach this frame. AttributeValues
        /// values are copied by reference only. Any null argument makes the matching ToDictionary
        /// call throw.
        /// </summary>
        public Frame(IDictionary<Guid, Attribute> attributes, IDictionary<AttributeObjectCompositeKey, object> attributeValues, IDictionary<Guid, AttributeCorrelation<EnumerationValue>> enumerationValues, IDictionary<Guid, ItemPersonCorrelation<Interest>> interests, IDictionary<Guid, Item> items, IDictionary<Guid, Person> people, IDictionary<Guid, ItemPersonCorrelation<Period>> periods, ICollection<Guid> periodsTiming)
        {
            Attributes = attributes.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            AttributeValues = attributeValues.ToDictionary(kv => kv.Key, kv => kv.Value);
            EnumerationValues = enumerationValues.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            Interests = interests.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            Items = items.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            People = people.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            Periods = periods.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            PeriodsTiming = periodsTiming.ToList();
        }

        /// <summary>
        /// Returns the entries of other that are new or unequal compared with dict, keyed as in
        /// other. Keys present only in dict are ignored here; the caller lists them as deletions.
        /// Equal values are skipped, so two identical frames give an empty dictionary.
        /// </summary>
        private static Dictionary<TKey, TValue> CreateOrUpdateDifferenceWith<TKey, TValue>(IReadOnlyDictionary<TKey, TValue> dict, IReadOnlyDictionary<TKey, TValue> other)
        {
            Func<TValue, TValue> clone;
            // Values are cloned only when TValue implements ICloneable of itself, so the change
            // set does not share mutable objects with the other frame. Other types, such as the
            // object values in AttributeValues, are passed by reference as they stand.
            if (typeof(ICloneable<TValue>).GetTypeInfo().IsAssignableFrom(typeof(TValue).GetTypeInfo()))
                clone = v => ((ICloneable<TValue>)v).Clone();
            else
                clone = v => v;
            var createOrUpdate = new Dictionary<TKey, TValue>();
            foreach (var kv in other)
                if (dict.TryGetValue(kv.Key, out var currentValue))
                {
                    // Relies on TValue overriding Equals; with reference equality every value that
                    // is cloned on the way in would compare unequal and be reported as changed. A
                    // null value in other makes this call throw.
                    if (!kv.Value.Equals(currentValue))
                        createOrUpdate.Add(kv.Key, clone(kv.Value));
                }
                else
                    createOrUpdate.Add(kv.Key, clone(kv.Value));
            return createOrUpdate;
        }

        /// <summary>
        /// Builds the change set that turns this frame into other: creates and updates come from
        /// other, deletes are keys that only this frame has. The two trailing lists are period ids
        /// whose timing starts (timed in other only) and stops (timed here only).
        /// </summary>
        public ChangeSet Difference(Frame other)
        {
            // Computed once because it is used both as the delete list and to filter both timing
            // lists. Ids of deleted periods never appear as start or stop timing, so a deleted
            // period is only deleted and not also stopped.
            var deletePeriods = Periods.Keys.Except(other.Periods.Keys).ToList();
            var diff = new ChangeSet(
                CreateOrUpdateDifferenceWith(Attributes, other.Attributes),
                CreateOrUpdateDifferenceWith(AttributeValues, other.AttributeValues),
                CreateOrUpdateDifferenceWith(EnumerationValues, other.EnumerationValues),
                CreateOrUpdateDifferenceWith(Interests, other.Interests),
                CreateOrUpdateDifferenceWith(Items, other.Items),
                CreateOrUpdateDifferenceWith(People, other.People),
                CreateOrUpdateDifferenceWith(Periods, other.Periods),
                Attributes.Keys.Except(other.Attributes.Keys).ToList(),
                AttributeValues.Keys.Except(other.AttributeValues.Keys).ToList(),
                EnumerationValues.Keys.Except(other.EnumerationValues.Keys).ToList(),
                Interests.Keys.Except(other.Interests.Keys).ToList(),
                Items.Keys.Except(other.Items.Keys).ToList(),
                People.Keys.Except(other.People.Keys).ToList(),
                deletePeriods,
                other.PeriodsTiming.Except(PeriodsTiming).Except(deletePeriods).ToList(),
                PeriodsTiming.Except(other.PeriodsTiming).Except(deletePeriods).ToList());
            // A stop-timing id can refer to a period that is otherwise unchanged, so it would be
            // absent from the create-or-update set. Merging that period in from the other frame
            // lets whoever applies the change set resolve every id it is told to stop timing. For
            // example, if period P is timed here and untimed in other but equal in both, P lands
            // in PeriodsStopTiming and is added to CreateOrUpdatePeriods by this merge.
            if (diff.PeriodsStopTiming?.Except(diff.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Any() == true)
                diff = ChangeSet.Merge(diff, new ChangeSet(
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    diff.PeriodsStopTiming.Except(diff.CreateOrUpdatePeriods.Keys).ToDictionary(periodId => periodId, periodId => other.Periods[periodId]),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null
                ));
            return diff;
        }

        /// <summary>
        /// Returns a frame whose collections are filtered by key; a null predicate keeps that
        /// collection unchanged and shares the same dictionary instance rather than copying it.
        /// Values are not cloned here, unlike the public constructor, so the subset shares its
        /// values with this frame.
        /// </summary>
        public Frame GetSubset(Func<Guid, bool> attributeIdPredicate = null, Func<AttributeObjectCompositeKey, bool> attributeValueKeyPredicate = null, Func<Guid, bool> enumerationValueIdPredicate = null, Func<Guid, bool> interestIdPredicate = null, Func<Guid, bool> itemIdPredicate = null, Func<Guid, bool> personIdPredicate = null, Func<Guid, bool> periodIdPredicate = null, Func<Guid, bool> periodTimingPredicate = null) => new Frame
        {
            Attributes = attributeIdPredicate == null ? Attributes : Attributes.Where(kv => attributeIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            AttributeValues = attributeValueKeyPredicate == null ? AttributeValues : AttributeValues.Where(kv => attributeValueKeyPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            EnumerationValues = enumerationValueIdPredicate == null ? EnumerationValues : EnumerationValues.Where(kv => enumerationValueIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            Interests = interestIdPredicate == null ? Interests : Interests.Where(kv => interestIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            Items = itemIdPredicate == null ? Items : Items.Where(kv => itemIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            People = personIdPredicate == null ? People : People.Where(kv => personIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            Periods = periodIdPredicate == null ? Periods : Periods.Where(kv => periodIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value),
            PeriodsTiming = periodIdPredicate == null && periodTimingPredicate == null ? PeriodsTiming : PeriodsTiming.Where(id => (periodIdPredicate == null || periodIdPredicate(id)) && (periodTimingPredicate == null || periodTimingPredicate(id))).ToList(),
        };

        /// <summary>
        /// A change set that deletes every key this frame holds and creates nothing. Timing lists
        /// are null rather than listing stops, so any timing state is left to the deletions.
        /// </summary>
        public ChangeSet Negate() => new ChangeSet(
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            Attributes.Keys.ToList(),
            AttributeValues.Keys.ToList(),
            EnumerationValues.Keys.ToList(),
            Interests.Keys.ToList(),
            Items.Keys.ToList(),
            People.Keys.ToList(),
            Periods.Keys.ToList(),
            null,
            null
        );

        /// <summary>
        /// Writes the frame as XML in XmlNamespaceUri: one wrapping element, then each item's
        /// attribute values, relationships and periods, then the people sorted by last, first and
        /// middle name. Objects that cannot be looked up are written with the fixed text "none" and
        /// "unknown" rather than being skipped, so every attribute value yields an element.
        /// </summary>
        public async Task SerializeAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(string.Empty, "item", XmlNamespaceUri);
            {
                foreach (var item in Items.Values)
                {
                    await writer.WriteStartElementAsync(string.Empty, "id", XmlNamespaceUri);
                    await writer.WriteStringAsync(item.Id.ToString());
                    await writer.WriteEndElementAsync();
                    foreach (var av in item.AttributeValues)
                    {
                        await writer.WriteStartElementAsync(string.Empty, "attribute", XmlNamespaceUri);
                        await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                        await writer.WriteStringAsync(av.AttributeId.ToString());
                        await writer.WriteEndAttributeAsync();
                        // When the attribute is not in this frame, a synthetic name is built from
                        // the object id and attribute id joined by a plus sign, and the
                        // enumeration values are not written.
                        if (Attributes.TryGetValue(av.AttributeId, out var attribute))
                        {
                            await writer.WriteStartAttributeAsync(string.Empty, "name", XmlNamespaceUri);
                            await writer.WriteStringAsync(attribute.Name);
                            await writer.WriteEndAttributeAsync();
                            // The object id is looked up first among items, then among people; the
                            // element name records which one matched.
                            if (Items.TryGetValue(av.ObjectId, out var ovav))
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemId", XmlNamespaceUri);
                                await writer.WriteStringAsync(ovav.Id.ToString());
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemRef", XmlNamespaceUri);
                                await writer.WriteStringAsync(ovav.Ref);
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemLabel", XmlNamespaceUri);
                                await writer.WriteStringAsync(ovav.Label);
                                await writer.WriteEndElementAsync();
                            }
                            else
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemId", XmlNamespaceUri);
                                await writer.WriteStringAsync(av.ObjectId.ToString());
                                await writer.WriteEndElementAsync();
                                if (People.TryGetValue(av.ObjectId, out var ovav2))
                                {
                                    await writer.WriteStartElementAsync(string.Empty, "personRef", XmlNamespaceUri);
                                    await writer.WriteStringAsync(ovav2.Ref);
                                    await writer.WriteEndElementAsync();
                                    await writer.WriteStartElementAsync(string.Empty, "personLabel", XmlNamespaceUri);
                                    await writer.WriteStringAsync(ovav2.Label);
                                    await writer.WriteEndElementAsync();
                                }
                                else
                                {
                                    await writer.WriteStartElementAsync(string.Empty, "itemRef", XmlNamespaceUri);
                                    await writer.WriteStringAsync("none");
                                    await writer.WriteEndElementAsync();
                                    await writer.WriteStartElementAsync(string.Empty, "itemLabel", XmlNamespaceUri);
                                    await writer.WriteStringAsync("unknown");
                                    await writer.WriteEndElementAsync();
                                }
                            }
                            // Enumeration values are keyed by the object id of the attribute
                            // value, not by the attribute id.
                            if (EnumerationValues.TryGetValue(av.ObjectId, out var ev))
                            {
                                foreach (var ev2 in ev.NewValues)
                                    if (ev2 is EnumerationValue ev3)
                                    {
                                        await writer.WriteStartElementAsync(string.Empty, "enumerationValue", XmlNamespaceUri);
                                        await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                                        await writer.WriteStringAsync(ev3.Id.ToString());
                                        await writer.WriteEndAttributeAsync();
                                        await writer.WriteStartElementAsync(string.Empty, "enumerationValueRef", XmlNamespaceUri);
                                        await writer.WriteStringAsync(ev3.Ref);
                                        await writer.WriteEndElementAsync();
                                        await writer.WriteStartElementAsync(string.Empty, "enumerationValueLabel", XmlNamespaceUri);
                                        await writer.WriteStringAsync(ev3.Label);
                                        await writer.WriteEndElementAsync();
                                        await writer.WriteEndElementAsync();
                                    }
                                    else
                                    {
                                        await writer.WriteStartElementAsync(string.Empty, "enumerationValueRef", XmlNamespaceUri);
                                        await writer.WriteStringAsync("none");
                                        await writer.WriteEndElementAsync();
                                        await writer.WriteStartElementAsync(string.Empty, "enumerationValueLabel", XmlNamespaceUri);
                                        await writer.WriteStringAsync("unspecified");
                                        await writer.WriteEndElementAsync();
                                    }
                            }
                        }
                        else
                        {
                            await writer.WriteStartAttributeAsync(string.Empty, "name", XmlNamespaceUri);
                            await writer.WriteStringAsync(av.ObjectId.ToString() + "+" + av.AttributeId.ToString());
                            await writer.WriteEndAttributeAsync();
                            await writer.WriteStartElementAsync(string.Empty, "itemId", XmlNamespaceUri);
                            await writer.WriteStringAsync(av.ObjectId.ToString());
                            await writer.WriteEndElementAsync();
                            await writer.WriteStartElementAsync(string.Empty, "itemRef", XmlNamespaceUri);
                            await writer.WriteStringAsync("none");
                            await writer.WriteEndElementAsync();
                            await writer.WriteStartElementAsync(string.Empty, "itemLabel", XmlNamespaceUri);
                            await writer.WriteStringAsync("unknown");
                            await writer.WriteEndElementAsync();
                        }
                        // Value is cast to Guid both for item and person types, so for these types
                        // the stored value must be a boxed Guid or the cast throws.
                        if (av.Type == typeof(Item))
                        {
                            if (Items.TryGetValue((Guid)av.Value, out var ov))
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemValueId", XmlNamespaceUri);
                                await writer.WriteStringAsync(ov.Id.ToString());
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemValueRef", XmlNamespaceUri);
                                await writer.WriteStringAsync(ov.Ref);
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemValueLabel", XmlNamespaceUri);
                                await writer.WriteStringAsync(ov.Label);
                                await writer.WriteEndElementAsync();
                            }
                            else
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemValueId", XmlNamespaceUri);
                                await writer.WriteStringAsync(av.Value.ToString());
                                await writer.WriteEndElementAsync();
                                if (People.TryGetValue((Guid)av.Value, out var ov2))
                                {
                                    await writer.WriteStartElementAsync(string.Empty, "personValueRef", XmlNamespaceUri);
                                    await writer.WriteStringAsync(ov2.Ref);
                                    await writer.WriteEndElementAsync();
                                    await writer.WriteStartElementAsync(string.Empty, "personValueLabel", XmlNamespaceUri);
                                    await writer.WriteStringAsync(ov2.Label);
                                    await writer.WriteEndElementAsync();
                                }
                                else
                                {
                                    await writer.WriteStartElementAsync(string.Empty, "itemValueRef", XmlNamespaceUri);
                                    await writer.WriteStringAsync("none");
                                    await writer.WriteEndElementAsync();
                                    await writer.WriteStartElementAsync(string.Empty, "itemValueLabel", XmlNamespaceUri);
                                    await writer.WriteStringAsync("unknown");
                                    await writer.WriteEndElementAsync();
                                }
                            }
                        }
                        else
                        {
                            // For any type other than Item and Person, or a person not present,
                            // the value's ToString text is written under the item value element
                            // with the placeholder ref and label.
                            if (av.Type == typeof(Person) && People.TryGetValue((Guid)av.Value, out var ov))
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemValueId", XmlNamespaceUri);
                                await writer.WriteStringAsync(ov.Id.ToString());
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "personValueRef", XmlNamespaceUri);
                                await writer.WriteStringAsync(ov.Ref);
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "personValueLabel", XmlNamespaceUri);
                                await writer.WriteStringAsync(ov.Label);
                                await writer.WriteEndElementAsync();
                            }
                            else
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemValueId", XmlNamespaceUri);
                                await writer.WriteStringAsync(av.Value.ToString());
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemValueRef", XmlNamespaceUri);
                                await writer.WriteStringAsync("none");
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemValueLabel", XmlNamespaceUri);
                                await writer.WriteStringAsync("unknown");
                                await writer.WriteEndElementAsync();
                            }
                        }
                        await writer.WriteEndElementAsync();
                    }
                    // Relationships are the interests whose first id is this item; the second id
                    // may be an item or a person.
                    foreach (var ic in Interests.Values.Where(ic => ic.Item1Id == item.Id))
                    {
                        await writer.WriteStartElementAsync(string.Empty, "relationship", XmlNamespaceUri);
                        await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                        await writer.WriteStringAsync(ic.Id.ToString());
                        await writer.WriteEndAttributeAsync();
                        await writer.WriteStartAttributeAsync(string.Empty, "itemId", XmlNamespaceUri);
                        await writer.WriteStringAsync(ic.Item2Id.ToString());
                        await writer.WriteEndAttributeAsync();
                        if (Items.TryGetValue(ic.Item2Id, out var oic))
                        {
                            await writer.WriteStartElementAsync(string.Empty, "itemRef", XmlNamespaceUri);
                            await writer.WriteStringAsync(oic.Ref);
                            await writer.WriteEndElementAsync();
                            await writer.WriteStartElementAsync(string.Empty, "itemLabel", XmlNamespaceUri);
                            await writer.WriteStringAsync(oic.Label);
                            await writer.WriteEndElementAsync();
                        }
                        else
                        {
                            if (People.TryGetValue(ic.Item2Id, out var oic2))
                            {
                                await writer.WriteStartElementAsync(string.Empty, "personRef", XmlNamespaceUri);
                                await writer.WriteStringAsync(oic2.Ref);
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "personLabel", XmlNamespaceUri);
                                await writer.WriteStringAsync(oic2.Label);
                                await writer.WriteEndElementAsync();
                            }
                            else
                            {
                                await writer.WriteStartElementAsync(string.Empty, "itemRef", XmlNamespaceUri);
                                await writer.WriteStringAsync("none");
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "itemLabel", XmlNamespaceUri);
                                await writer.WriteStringAsync("unknown");
                                await writer.WriteEndElementAsync();
                            }
                        }
                        foreach (var interest in ic.NewValues)
                            if (interest is Interest interest2)
                            {
                                await writer.WriteStartElementAsync(string.Empty, "interest", XmlNamespaceUri);
                                // An interest whose attribute is not in this frame is still
                                // written, but without a name.
                                if (Attributes.TryGetValue(interest2.AttributeId, out var attribute))
                                    await writer.WriteAttributeStringAsync(string.Empty, "name", XmlNamespaceUri, attribute.Name);
                                await writer.WriteEndElementAsync();
                            }
                        // Periods are looked up by the second id of each matching correlation, so
                        // that id must itself be a key in Periods or the indexer throws
                        // KeyNotFoundException.
                        foreach (var icp in Periods.Values.Where(icp => icp.Item1Id == ic.Id).Select(icp => icp.Item2Id).Select(id => Periods[id]).OrderBy(p => p.The))
                        {
                            await writer.WriteStartElementAsync(string.Empty, "period", XmlNamespaceUri);
                            await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                            await writer.WriteStringAsync(item.Id.ToString());
                            await writer.WriteEndAttributeAsync();
                            await writer.WriteStartAttributeAsync(string.Empty, "name", XmlNamespaceUri);
                            await writer.WriteStringAsync(icp.Id.ToString());
                            await writer.WriteEndAttributeAsync();
                            foreach (var vp in icp.NewValues)
                                if (vp is Period vp2)
                                {
                                    await writer.WriteStartElementAsync(string.Empty, "notBefore", XmlNamespaceUri);
                                    // Times are converted to UTC before formatting, so the output
                                    // does not depend on the Kind or zone of the stored value.
                                    await writer.WriteAttributeStringAsync(string.Empty, "when", XmlNamespaceUri, XmlConvert.ToString(vp2.NotBefore.ToUniversalTime(), XmlDateTimeSerializationMode.Utc));
                                    await writer.WriteEndElementAsync();
                                    await writer.WriteStartElementAsync(string.Empty, "notAfter", XmlNamespaceUri);
                                    await writer.WriteAttributeStringAsync(string.Empty, "when", XmlNamespaceUri, XmlConvert.ToString(vp2.NotAfter.ToUniversalTime(), XmlDateTimeSerializationMode.Utc));
                                    await writer.WriteEndElementAsync();
                                }
                            await writer.WriteEndElementAsync();
                        }
                        await writer.WriteEndElementAsync();
                    }
                    // Periods attached to the item directly: correlations whose second id is the
                    // item, resolved through their first id, which must also be a key in Periods.
                    foreach (var icp in Periods.Values.Where(icp => icp.Item2Id == item.Id).Select(icp => icp.Item1Id).Select(id => Periods[id]).OrderBy(p => p.The))
                    {
                        await writer.WriteStartElementAsync(string.Empty, "period", XmlNamespaceUri);
                        await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                        await writer.WriteStringAsync(item.Id.ToString());
                        await writer.WriteEndAttributeAsync();
                        await writer.WriteStartAttributeAsync(string.Empty, "name", XmlNamespaceUri);
                        await writer.WriteStringAsync(icp.Id.ToString());
                        await writer.WriteEndAttributeAsync();
                        foreach (var vp in icp.NewValues)
                            if (vp is Period vp2)
                            {
                                await writer.WriteStartElementAsync(string.Empty, "notBefore", XmlNamespaceUri);
                                await writer.WriteAttributeStringAsync(string.Empty, "when", XmlNamespaceUri, XmlConvert.ToString(vp2.NotBefore.ToUniversalTime(), XmlDateTimeSerializationMode.Utc));
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "notAfter", XmlNamespaceUri);
                                await writer.WriteAttributeStringAsync(string.Empty, "when", XmlNamespaceUri, XmlConvert.ToString(vp2.NotAfter.ToUniversalTime(), XmlDateTimeSerializationMode.Utc));
                                await writer.WriteEndElementAsync();
                            }
                        await writer.WriteEndElementAsync();
                    }
                    await writer.WriteEndElementAsync();
                }
                // People are written after all items, ordered by last, then first, then middle
                // name; a null name part sorts first under the default comparer.
                foreach (var person in People.Values.OrderBy(p => p.Name.Last).ThenBy(p => p.Name.First).ThenBy(p => p.Name.Middle))
                {
                    await writer.WriteStartElementAsync(string.Empty, "person", XmlNamespaceUri);
                    await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                    await writer.WriteStringAsync(person.Id.ToString());
                    await writer.WriteEndAttributeAsync();
                    await writer.WriteStartAttributeAsync(string.Empty, "first", XmlNamespaceUri);
                    await writer.WriteStringAsync(person.Name.First);
                    await writer.WriteEndAttributeAsync();
                    // Last and middle name are optional and their attributes are omitted when
                    // null; first name is always written.
                    if (person.Name.Last != null)
                    {
                        await writer.WriteStartAttributeAsync(string.Empty, "last", XmlNamespaceUri);
                        await writer.WriteStringAsync(person.Name.Last);
                        await writer.WriteEndAttributeAsync();
                    }
                    if (person.Name.Middle != null)
                    {
                        await writer.WriteStartAttributeAsync(string.Empty, "middle", XmlNamespaceUri);
                        await writer.WriteStringAsync(person.Name.Middle);
                        await writer.WriteEndAttributeAsync();
                    }
                    foreach (var icp in Periods.Values.Where(icp => icp.Item2Id == person.Id).Select(icp => icp.Item1Id).Select(id => Periods[id]).OrderBy(p => p.The))
                    {
                        await writer.WriteStartElementAsync(string.Empty, "period", XmlNamespaceUri);
                        await writer.WriteStartAttributeAsync(string.Empty, "id", XmlNamespaceUri);
                        await writer.WriteStringAsync(person.Id.ToString());
                        await writer.WriteEndAttributeAsync();
                        await writer.WriteStartAttributeAsync(string.Empty, "name", XmlNamespaceUri);
                        await writer.WriteStringAsync(icp.Id.ToString());
                        await writer.WriteEndAttributeAsync();
                        foreach (var vp in icp.NewValues)
                            if (vp is Period vp2)
                            {
                                await writer.WriteStartElementAsync(string.Empty, "notBefore", XmlNamespaceUri);
                                await writer.WriteAttributeStringAsync(string.Empty, "when", XmlNamespaceUri, XmlConvert.ToString(vp2.NotBefore.ToUniversalTime(), XmlDateTimeSerializationMode.Utc));
                                await writer.WriteEndElementAsync();
                                await writer.WriteStartElementAsync(string.Empty, "notAfter", XmlNamespaceUri);
                                await writer.WriteAttributeStringAsync(string.Empty, "when", XmlNamespaceUri, XmlConvert.ToString(vp2.NotAfter.ToUniversalTime(), XmlDateTimeSerializationMode.Utc));
                                await writer.WriteEndElementAsync();
                            }
                        await writer.WriteEndElementAsync();
                    }
                    await writer.WriteEndElementAsync();
                }
            }
            await writer.WriteEndElementAsync();
        }

        /// <summary>
        /// Writes the same content as the XML form as one JSON object with "items" and "people"
        /// arrays. Relationship, named-value and period arrays are written only when non-empty, so
        /// readers must treat a missing property as an empty list.
        /// </summary>
        public async Task SerializeAsync(JsonTextWriter writer)
        {
            await writer.WriteStartObjectAsync();
            {
                await writer.WritePropertyNameAsync("items");
                await writer.WriteStartArrayAsync();
                foreach (var item in Items.Values)
                {
                    await writer.WriteStartObjectAsync();
                    {
                        await writer.WritePropertyNameAsync("id");
                        await writer.WriteValueAsync(item.Id);
                        await writer.WritePropertyNameAsync("attributes");
                        await writer.WriteStartArrayAsync();
                        foreach (var av in item.AttributeValues)
                        {
                            await writer.WriteStartObjectAsync();
                            {
                                await writer.WritePropertyNameAsync("id");
                                await writer.WriteValueAsync(av.AttributeId);
                                if (Attributes.TryGetValue(av.AttributeId, out var attribute))
                                {
                                    await writer.WritePropertyNameAsync("name");
                                    await writer.WriteValueAsync(attribute.Name);
                                    if (Items.TryGetValue(av.ObjectId, out var ovav))
                                    {
                                        await writer.WritePropertyNameAsync("itemId");
                                        await writer.WriteValueAsync(ovav.Id);
                                        await writer.WritePropertyNameAsync("itemRef");
                                        await writer.WriteValueAsync(ovav.Ref);
                                        await writer.WritePropertyNameAsync("itemLabel");
                                        await writer.WriteValueAsync(ovav.Label);
                                    }
                                    else
                                    {
                                        await writer.WritePropertyNameAsync("itemId");
                                        await writer.WriteValueAsync(av.ObjectId);
                                        if (People.TryGetValue(av.ObjectId, out var ovav2))
                                        {
                                            await writer.WritePropertyNameAsync("personRef");
                                            await writer.WriteValueAsync(ovav2.Ref);
                                            await writer.WritePropertyNameAsync("personLabel");
                                            await writer.WriteValueAsync(ovav2.Label);
                                        }
                                        else
                                        {
                                            await writer.WritePropertyNameAsync("itemRef");
                                            await writer.WriteValueAsync("none");
                                            await writer.WritePropertyNameAsync("itemLabel");
                                            await writer.WriteValueAsync("unknown");
                                        }
                                    }
                                    if (EnumerationValues.TryGetValue(av.ObjectId, out var ev))
                                    {
                                        await writer.WritePropertyNameAsync("enumerationValues");
                                        await writer.WriteStartArrayAsync();
                                        foreach (var ev2 in ev.NewValues)
                                            if (ev2 is EnumerationValue ev3)
                                            {
                                                await writer.WriteStartObjectAsync();
                                                {
                                                    await writer.WritePropertyNameAsync("id");
                                                    await writer.WriteValueAsync(ev3.Id);
                                                    await writer.WritePropertyNameAsync("enumerationValueRef");
                                                    await writer.WriteValueAsync(ev3.Ref);
                                                    await writer.WritePropertyNameAsync("enumerationValueLabel");
                                                    await writer.WriteValueAsync(ev3.Label);
                                                }
                                                await writer.WriteEndObjectAsync();
                                            }
                                            else
                                            {
                                                await writer.WriteStartArrayAsync();
                                                await writer.WriteStartObjectAsync();
                                                {
                                                    await writer.WritePropertyNameAsync("id");
                                                    await writer.WriteNullAsync();
                                                    await writer.WritePropertyNameAsync("enumerationValueRef");
                                                    await writer.WriteValueAsync("none");
                                                    await writer.WritePropertyNameAsync("enumerationValueLabel");
                                                    await writer.WriteValueAsync("unspecified");
                                                }
                                                await writer.WriteEndObjectAsync();
                                                await writer.WriteEndArrayAsync();
                                            }
                                        await writer.WriteEndArrayAsync();
                                    }
                                }
                                else
                                {
                                    // Unlike the XML form, the item id is written as null when the
                                    // attribute is unknown.
                                    await writer.WritePropertyNameAsync("name");
                                    await writer.WriteValueAsync(av.ObjectId.ToString() + "+" + av.AttributeId.ToString());
                                    await writer.WritePropertyNameAsync("itemId");
                                    await writer.WriteNullAsync();
                                    await writer.WritePropertyNameAsync("itemRef");
                                    await writer.WriteValueAsync("none");
                                    await writer.WritePropertyNameAsync("itemLabel");
                                    await writer.WriteValueAsync("unknown");
                                }
                                if (av.Type == typeof(Item))
                                {
                                    if (Items.TryGetValue((Guid)av.Value, out var ov))
                                    {
                                        await writer.WritePropertyNameAsync("itemValueId");
                                        await writer.WriteValueAsync(ov.Id);
                                        await writer.WritePropertyNameAsync("itemValueRef");
                                        await writer.WriteValueAsync(ov.Ref);
                                        await writer.WritePropertyNameAsync("itemValueLabel");
                                        await writer.WriteValueAsync(ov.Label);
                                    }
                                    else
                                    {
                                        await writer.WritePropertyNameAsync("itemValueId");
                                        await writer.WriteValueAsync(av.Value);
                                        if (People.TryGetValue((Guid)av.Value, out var ov2))
                                        {
                                            await writer.WritePropertyNameAsync("personValueRef");
                                            await writer.WriteValueAsync(ov2.Ref);
                                            await writer.WritePropertyNameAsync("personValueLabel");
                                            await writer.WriteValueAsync(ov2.Label);
                                        }
                                        else
                                        {
                                            await writer.WritePropertyNameAsync("itemValueRef");
                                            await writer.WriteValueAsync("none");
                                            await writer.WritePropertyNameAsync("itemValueLabel");
                                            await writer.WriteValueAsync("unknown");
                                        }
                                    }
                                }
                                else
                                    if (av.Type == typeof(Person) && People.TryGetValue((Guid)av.Value, out var ov))
                                {
                                    await writer.WritePropertyNameAsync("itemValueId");
                                    await writer.WriteValueAsync(ov.Id);
                                    await writer.WritePropertyNameAsync("personValueRef");
                                    await writer.WriteValueAsync(ov.Ref);
                                    await writer.WritePropertyNameAsync("personValueLabel");
                                    await writer.WriteValueAsync(ov.Label);
                                }
                                else
                                {
                                    await writer.WritePropertyNameAsync("itemValueId");
                                    await writer.WriteValueAsync(av.Value);
                                    await writer.WritePropertyNameAsync("itemValueRef");
                                    await writer.WriteValueAsync("none");
                                    await writer.WritePropertyNameAsync("itemValueLabel");
                                    await writer.WriteValueAsync("unknown");
                                }
                            }
                            await writer.WriteEndObjectAsync();
                        }
                        await writer.WriteEndArrayAsync();
                        // Materialized so that the count can decide whether the "relationships"
                        // property is written at all.
                        var relationships = Interests.Values.Where(ic => ic.Item1Id == item.Id).ToList();
                        if (relationships.Count > 0)
                        {
                            await writer.WritePropertyNameAsync("relationships");
                            await writer.WriteStartArrayAsync();
                            foreach (var ic in relationships)
                            {
                                await writer.WriteStartObjectAsync();
                                {
                                    await writer.WritePropertyNameAsync("id");
                                    await writer.WriteValueAsync(ic.Id);
                                    await writer.WritePropertyNameAsync("itemId");
                                    await writer.WriteValueAsync(ic.Item2Id);
                                    if (Items.TryGetValue(ic.Item2Id, out var oic))
                                    {
                                        await writer.WritePropertyNameAsync("itemRef");
                                        await writer.WriteValueAsync(oic.Ref);
                                        await writer.WritePropertyNameAsync("itemLabel");
                                        await writer.WriteValueAsync(oic.Label);
                                    }
                                    else
                                    {
                                        if (People.TryGetValue(ic.Item2Id, out var oic2))
                                        {
                                            await writer.WritePropertyNameAsync("personRef");
                                            await writer.WriteValueAsync(oic2.Ref);
                                            await writer.WritePropertyNameAsync("personLabel");
                                            await writer.WriteValueAsync(oic2.Label);
                                        }
                                        else
                                        {
                                            await writer.WritePropertyNameAsync("itemRef");
                                            await writer.WriteValueAsync("none");
                                            await writer.WritePropertyNameAsync("itemLabel");
                                            await writer.WriteValueAsync("unknown");
                                        }
                                    }
                                    // Only interests whose attribute exists in this frame are
                                    // counted, so the property appears only when at least one name
                                    // can be written.
                                    var namedValues = ic.NewValues.Where(interest => interest is Interest interest2 && Attributes.ContainsKey(interest2.AttributeId)).ToList();
                                    if (namedValues.Count > 0)
                                    {
                                        await writer.WritePropertyNameAsync("namedValues");
                                        await writer.WriteStartArrayAsync();
                                        foreach (var interest in namedValues)
                                            if (interest is Interest interest2)
                                                await writer.WriteValueAsync(Attributes[interest2.AttributeId].Name);
                                        await writer.WriteEndArrayAsync();
                                    }
                                    var periodsOnItems = Periods.Values.Where(icp => icp.Item1Id == ic.Id).ToList();
                                    if (periodsOnItems.Count > 0)
                                    {
                                        await writer.WritePropertyNameAsync("periodsOnItems");
                                        await writer.WriteStartArrayAsync();
                                        // Ordered by the period found under the second id, which
                                        // must be a key in Periods or the indexer throws.
                                        foreach (var icp in periodsOnItems.OrderBy(icp => Periods[icp.Item2Id].The))
                                        {
                                            await writer.WriteStartObjectAsync();
                                            {
                                                await writer.WritePropertyNameAsync("itemId");
                                                await writer.WriteValueAsync(item.Id);
                                                await writer.WritePropertyNameAsync("periodId");
                                                await writer.WriteValueAsync(icp.Id);
                                                await writer.WritePropertyNameAsync("periods");
                                                await writer.WriteStartArrayAsync();
                                                {
                                                    foreach (var vp in icp.NewValues)
                                                        if (vp is Period vp2)
                                                        {
                                                            await writer.WriteStartObjectAsync();
                                                            {
                                                                await writer.WritePropertyNameAsync("notBefore");
                                                                await writer.WriteValueAsync(vp2.NotBefore.ToUniversalTime());
                                                                await writer.WritePropertyNameAsync("notAfter");
                                                                await writer.WriteValueAsync(vp2.NotAfter.ToUniversalTime());
                                                            }
                                                            await writer.WriteEndObjectAsync();
                                                        }
                                                }
                                                await writer.WriteEndArrayAsync();
                                            }
                                            await writer.WriteEndObjectAsync();
                                        }
                                        await writer.WriteEndArrayAsync();
                                    }
                                }
                                await writer.WriteEndObjectAsync();
                            }
                            await writer.WriteEndArrayAsync();
                        }
                        var periods = Periods.Values.Where(icp => icp.Item2Id == item.Id).ToList();
                        if (periods.Count > 0)
                        {
                            await writer.WritePropertyNameAsync("periods");
                            await writer.WriteStartArrayAsync();
                            // Ordered by the period found under the first id, which must be a key
                            // in Periods.
                            foreach (var icp in periods.OrderBy(icp => Periods[icp.Item1Id].The))
                            {
                                await writer.WriteStartObjectAsync();
                                {
                                    await writer.WritePropertyNameAsync("itemId");
                                    await writer.WriteValueAsync(item.Id);
                                    await writer.WritePropertyNameAsync("periodId");
                                    await writer.WriteValueAsync(icp.Id);
                                    await writer.WritePropertyNameAsync("periods");
                                    await writer.WriteStartArrayAsync();
                                    {
                                        foreach (var vp in icp.NewValues)
                                            if (vp is Period vp2)
                                            {
                                                await writer.WriteStartObjectAsync();
                                                {
                                                    await writer.WritePropertyNameAsync("notBefore");
                                                    await writer.WriteValueAsync(vp2.NotBefore.ToUniversalTime());
                                                    await writer.WritePropertyNameAsync("notAfter");
                                                    await writer.WriteValueAsync(vp2.NotAfter.ToUniversalTime());
                                                }
                                                await writer.WriteEndObjectAsync();
                                            }
                                    }
                                    await writer.WriteEndArrayAsync();
                                }
                                await writer.WriteEndObjectAsync();
                            }
                            await writer.WriteEndArrayAsync();
                        }
                    }
                    await writer.WriteEndObjectAsync();
                }
                await writer.WriteEndArrayAsync();
                await writer.WritePropertyNameAsync("people");
                await writer.WriteStartArrayAsync();
                // Same ordering as the XML form so both outputs list people alike.
                foreach (var person in People.Values.OrderBy(p => p.Name.Last).ThenBy(p => p.Name.First).ThenBy(p => p.Name.Middle))
                {
                    await writer.WriteStartObjectAsync();
                    {
                        await writer.WritePropertyNameAsync("id");
                        await writer.WriteValueAsync(person.Id);
                        await writer.WritePropertyNameAsync("first");
                        await writer.WriteValueAsync(person.Name.First);
                        if (person.Name.Last != null)
                        {
                            await writer.WritePropertyNameAsync("last");
                            await writer.WriteValueAsync(person.Name.Last);
                        }
                        if (person.Name.Middle != null)
                        {
                            await writer.WritePropertyNameAsync("middle");
                            await writer.WriteValueAsync(person.Name.Middle);
                        }
                        var periods = Periods.Values.Where(icp => icp.Item2Id == person.Id).ToList();
                        if (periods.Count > 0)
                        {
                            await writer.WritePropertyNameAsync("periods");
                            await writer.WriteStartArrayAsync();
                            foreach (var icp in periods.OrderBy(icp => Periods[icp.Item1Id].The))
                            {
                                await writer.WriteStartObjectAsync();
                                {
                                    await writer.WritePropertyNameAsync("itemId");
                                    await writer.WriteValueAsync(person.Id);
                                    await writer.WritePropertyNameAsync("periodId");
                                    await writer.WriteValueAsync(icp.Id);
                                    await writer.WritePropertyNameAsync("periods");
                                    await writer.WriteStartArrayAsync();
                                    {
                                        foreach (var vp in icp.NewValues)
                                            if (vp is Period vp2)
                                            {
                                                await writer.WriteStartObjectAsync();
                                                {
                                                    await writer.WritePropertyNameAsync("notBefore");
                                                    await writer.WriteValueAsync(vp2.NotBefore.ToUniversalTime());
                                                    await writer.WritePropertyNameAsync("notAfter");
                                                    await writer.WriteValueAsync(vp2.NotAfter.ToUniversalTime());
                                                }
                                                await writer.WriteEndObjectAsync();
                                            }
                                    }
                                    await writer.WriteEndArrayAsync();
                                }
                                await writer.WriteEndObjectAsync();
                            }
                            await writer.WriteEndArrayAsync();
                        }
                    }
                    await writer.WriteEndObjectAsync();
                }
                await writer.WriteEndArrayAsync();
            }
            await writer.WriteEndObjectAsync();
        }

        /// <summary>
        /// A change set that creates every entry in this frame and starts timing every id in
        /// PeriodsTiming, which applied to an empty frame rebuilds this one. The dictionaries are
        /// passed as they are, without copying.
        /// </summary>
        public ChangeSet ToInitializationChangeSet() => new ChangeSet(
            Attributes,
            AttributeValues,
            EnumerationValues,
            Interests,
            Items,
            People,
            Periods,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            PeriodsTiming,
            null
        );
    }
}
