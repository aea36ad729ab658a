/*
 * Frame holds one snapshot of attributes, attribute values, enumeration values, interests, items,
 * people and periods, each keyed by id, plus the ids of periods that are timing. The public
 * constructor copies every input, and Empty is a frame with all collections empty. Difference
 * compares this frame with another and returns the ChangeSet of creates, updates, deletes and
 * timing changes that leads from this one to the other. GetSubset filters by key predicates,
 * Negate deletes everything, and ToInitializationChangeSet creates everything.
 */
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

        public static Frame Empty { get; } = new Frame(new Dictionary<Guid, Attribute>(), new Dictionary<AttributeObjectCompositeKey, object>(), new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(), new Dictionary<Guid, ItemPersonCorrelation<Interest>>(), new Dictionary<Guid, Item>(), new Dictionary<Guid, Person>(), new Dictionary<Guid, ItemPersonCorrelation<Period>>(), Array.Empty<Guid>());

        public IReadOnlyDictionary<Guid, Attribute> Attributes { get; protected set; }

        public IReadOnlyDictionary<AttributeObjectCompositeKey, object> AttributeValues { get; protected set; }

        public IReadOnlyDictionary<Guid, AttributeCorrelation<EnumerationValue>> EnumerationValues { get; protected set; }

        public IReadOnlyDictionary<Guid, ItemPersonCorrelation<Interest>> Interests { get; protected set; }

        public IReadOnlyDictionary<Guid, Item> Items { get; protected set; }

        public IReadOnlyDictionary<Guid, Person> People { get; protected set; }

        public IReadOnlyDictionary<Guid, ItemPersonCorrelation<Period>> Periods { get; protected set; }

        /// <summary>
        /// Period ids that are timing, kept as a list in the caller's order.
        /// </summary>
        public IReadOnlyCollection<Guid> PeriodsTiming { get; protected set; }

        /// <summary>
        /// Lets GetSubset's object initializer set the properties directly, so no input is copied
        /// or cloned.
        /// </summary>
        protected Frame() { }

        public Frame(IDictionary<Guid, Attribute> attributes, IDictionary<AttributeObjectCompositeKey, object> attributeValues, IDictionary<Guid, AttributeCorrelation<EnumerationValue>> enumerationValues, IDictionary<Guid, ItemPersonCorrelation<Interest>> interests, IDictionary<Guid, Item> items, IDictionary<Guid, Person> people, IDictionary<Guid, ItemPersonCorrelation<Period>> periods, ICollection<Guid> periodsTiming)
        {
            // Entity values go through Clone, while AttributeValues values are plain objects and
            // are stored as given.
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
        /// Returns the entries of other whose key is missing from dict or whose value differs by
        /// Equals. For example, dict {A:1, B:2} and other {B:3, C:4} give {B:3, C:4}. Keys found
        /// only in dict are left out, because Difference reports them as deletes.
        /// </summary>
        private static Dictionary<TKey, TValue> CreateOrUpdateDifferenceWith<TKey, TValue>(IReadOnlyDictionary<TKey, TValue> dict, IReadOnlyDictionary<TKey, TValue> other)
        {
            Func<TValue, TValue> clone;
            // The cloning strategy is chosen once per call: values are cloned only when TValue
            // implements ICloneable<TValue>, and otherwise the same reference is added.
            if (typeof(ICloneable<TValue>).GetTypeInfo().IsAssignableFrom(typeof(TValue).GetTypeInfo()))
                clone = v => ((ICloneable<TValue>)v).Clone();
            else
                clone = v => v;
            var createOrUpdate = new Dictionary<TKey, TValue>();
            foreach (var kv in other)
                if (dict.TryGetValue(kv.Key, out var currentValue))
                {
                    if (!kv.Value.Equals(currentValue))
                        createOrUpdate.Add(kv.Key, clone(kv.Value));
                }
                else
                    createOrUpdate.Add(kv.Key, clone(kv.Value));
            return createOrUpdate;
        }

        /// <summary>
        /// Creates and updates take the other frame's values, and deletes are keys here that the
        /// other frame lacks.
        /// </summary>
        public ChangeSet Difference(Frame other)
        {
            // Deleted periods are taken out of both timing lists, so a period being removed is
            // never also reported as starting or stopping timing. For example, if timing here is
            // {P1, P2}, timing in other is {P2, P3} and P1 is deleted, the lists are [P3] and [].
            // If P1 is kept, they are [P3] and [P1].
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
            // Each period in the stop-timing list that is not already a create or update gets an
            // entry holding other's version, merged in with ChangeSet.Merge. These ids exclude
            // deletePeriods, so any of them that is a key of this frame's Periods is also a key of
            // other.Periods.
            if (diff.PeriodsStopTiming?.Except(diff.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Any() == true)
                diff = ChangeSet.Merge(diff, new ChangeSet(
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    diff.PeriodsStopTiming.Except(diff.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).ToDictionary(periodId => periodId, periodId => other.Periods[periodId]),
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
        /// When a predicate is null, the same collection instance is shared with the subset.
        /// Otherwise a new dictionary is built from the matching keys, and its values are not
        /// cloned. A timing id is kept only if it passes both the period predicate and the timing
        /// predicate, so a period filtered out of Periods also leaves PeriodsTiming.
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
        /// Every key of this frame is listed as a delete, with no creates and null timing lists.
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
        /// The frame's own collections are passed as creates without copying, with PeriodsTiming in
        /// the same slot where Difference puts ids timing in other but not here. In content this
        /// matches Empty.Difference(this), except that values are not cloned and the unused lists
        /// are null rather than empty.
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
