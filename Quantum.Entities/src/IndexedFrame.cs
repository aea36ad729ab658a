using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Quantum.Entities
{
    /// <summary>
    /// Extends Frame with ten lookup tables, each mapping a Guid to a list of composite keys, a
    /// list of Guids or a single Guid. The constructors fill them from caller data, and GetSubset
    /// builds narrowed copies of them alongside the base Frame subset.
    /// </summary>
    public class IndexedFrame : Frame
    {
        /// <summary>
        /// GetSubset drops keys of this table that fail the attribute id predicate, and drops list
        /// entries that fail the attribute value key predicate.
        /// </summary>
        public IReadOnlyDictionary<Guid, IReadOnlyList<AttributeObjectCompositeKey>> AttributeValueKeysByAttributeId { get; protected set; }
        public IReadOnlyDictionary<Guid, IReadOnlyList<AttributeObjectCompositeKey>> AttributeValueKeysByEnumerationValueId { get; protected set; }
        /// <summary>
        /// GetSubset tests each key of this table only with the item id predicate; no person
        /// predicate is applied to it.
        /// </summary>
        public IReadOnlyDictionary<Guid, IReadOnlyList<AttributeObjectCompositeKey>> AttributeValueKeysByObjectId { get; protected set; }
        public IReadOnlyDictionary<Guid, IReadOnlyList<Guid>> EnumerationValueIdsByAttributeId { get; protected set; }
        public IReadOnlyDictionary<Guid, IReadOnlyList<Guid>> InterestIdsByItemId { get; protected set; }
        public IReadOnlyDictionary<Guid, IReadOnlyList<Guid>> InterestIdsByPersonId { get; protected set; }
        public IReadOnlyDictionary<Guid, IReadOnlyList<Guid>> PeriodIdsByItemId { get; protected set; }
        public IReadOnlyDictionary<Guid, IReadOnlyList<Guid>> PeriodIdsByPersonId { get; protected set; }
        /// <summary>
        /// Each value here is tested by the person id predicate in GetSubset, and each key by the
        /// period id predicate.
        /// </summary>
        public IReadOnlyDictionary<Guid, Guid> TimingByPeriodId { get; protected set; }
        /// <summary>
        /// Each key here is tested by the person id predicate in GetSubset, and each value by the
        /// period id predicate.
        /// </summary>
        public IReadOnlyDictionary<Guid, Guid> TimingByPersonId { get; protected set; }

        /// <summary>
        /// Lets GetSubset create an instance with an object initializer and then set each table one
        /// by one. The index properties stay null until they are assigned.
        /// </summary>
        protected IndexedFrame()
        {
            }

        /// <summary>
        /// Hands the Frame data to the base constructor and copies every index table. Each
        /// dictionary and each inner list is rebuilt with ToDictionary and ToList, so later changes
        /// to the caller's dictionaries or lists do not show up here. A null argument, or a null
        /// list inside one, makes ToDictionary or ToList throw.
        /// </summary>
        public IndexedFrame(IDictionary<Guid, Attribute> attributes, IDictionary<AttributeObjectCompositeKey, object> attributeValues, IDictionary<Guid, AttributeCorrelation<EnumerationValue>> enumerationValues, IDictionary<Guid, ItemPersonCorrelation<Interest>> interests, IDictionary<Guid, Item> items, IDictionary<Guid, Person> people, IDictionary<Guid, ItemPersonCorrelation<Period>> periods, ICollection<Guid> periodsTiming, IDictionary<Guid, List<AttributeObjectCompositeKey>> attributeValueKeysByAttributeId, IDictionary<Guid, List<AttributeObjectCompositeKey>> attributeValueKeysByEnumerationValueId, IDictionary<Guid, List<AttributeObjectCompositeKey>> attributeValueKeysByObjectId, IDictionary<Guid, List<Guid>> enumerationValueIdsByAttributeId, IDictionary<Guid, List<Guid>> interestIdsByItemId, IDictionary<Guid, List<Guid>> interestIdsByPersonId, IDictionary<Guid, List<Guid>> periodIdsByItemId, IDictionary<Guid, List<Guid>> periodIdsByPersonId, IDictionary<Guid, Guid> timingByPeriodId, IDictionary<Guid, Guid> timingByPersonId) : base(attributes, attributeValues, enumerationValues, interests, items, people, periods, periodsTiming)
        {
            // The cast is needed because IReadOnlyDictionary is invariant in its value type.
            // Without it, ToDictionary would produce a Dictionary of List values, which cannot be
            // assigned to this property.
            this.AttributeValueKeysByAttributeId = attributeValueKeysByAttributeId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.ToList());
            this.AttributeValueKeysByEnumerationValueId = attributeValueKeysByEnumerationValueId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.ToList());
            this.AttributeValueKeysByObjectId = attributeValueKeysByObjectId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.ToList());
            this.EnumerationValueIdsByAttributeId = enumerationValueIdsByAttributeId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.InterestIdsByItemId = interestIdsByItemId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.InterestIdsByPersonId = interestIdsByPersonId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.PeriodIdsByItemId = periodIdsByItemId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.PeriodIdsByPersonId = periodIdsByPersonId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            // The values here are Guids, so copying the dictionary is enough and there are no
            // inner lists to rebuild.
            this.TimingByPeriodId = timingByPeriodId.ToDictionary(kv => kv.Key, kv => kv.Value);
            this.TimingByPersonId = timingByPersonId.ToDictionary(kv => kv.Key, kv => kv.Value);
            }

        /// <summary>
        /// Takes the base Frame data by reading frame's properties instead of calling the
        /// parameterized base constructor. The index tables are copied the same way as in the other
        /// constructor.
        /// </summary>
        public IndexedFrame(Frame frame, IDictionary<Guid, List<AttributeObjectCompositeKey>> attributeValueKeysByAttributeId, IDictionary<Guid, List<AttributeObjectCompositeKey>> attributeValueKeysByEnumerationValueId, IDictionary<Guid, List<AttributeObjectCompositeKey>> attributeValueKeysByObjectId, IDictionary<Guid, List<Guid>> enumerationValueIdsByAttributeId, IDictionary<Guid, List<Guid>> interestIdsByItemId, IDictionary<Guid, List<Guid>> interestIdsByPersonId, IDictionary<Guid, List<Guid>> periodIdsByItemId, IDictionary<Guid, List<Guid>> periodIdsByPersonId, IDictionary<Guid, Guid> timingByPeriodId, IDictionary<Guid, Guid> timingByPersonId)
        {
            this.Attributes = frame.Attributes;
            this.AttributeValues = frame.AttributeValues;
            this.EnumerationValues = frame.EnumerationValues;
            this.Interests = frame.Interests;
            this.Items = frame.Items;
            this.People = frame.People;
            this.Periods = frame.Periods;
            this.PeriodsTiming = frame.PeriodsTiming;
            this.AttributeValueKeysByAttributeId = attributeValueKeysByAttributeId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.ToList());
            this.AttributeValueKeysByEnumerationValueId = attributeValueKeysByEnumerationValueId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.ToList());
            this.AttributeValueKeysByObjectId = attributeValueKeysByObjectId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.ToList());
            this.EnumerationValueIdsByAttributeId = enumerationValueIdsByAttributeId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.InterestIdsByItemId = interestIdsByItemId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.InterestIdsByPersonId = interestIdsByPersonId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.PeriodIdsByItemId = periodIdsByItemId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.PeriodIdsByPersonId = periodIdsByPersonId.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<Guid>)kv.Value.ToList());
            this.TimingByPeriodId = timingByPeriodId.ToDictionary(kv => kv.Key, kv => kv.Value);
            this.TimingByPersonId = timingByPersonId.ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        /// <summary>
        /// A null predicate leaves its dimension unfiltered. The base Frame data is narrowed by
        /// base.GetSubset. The index tables are then narrowed in two passes: the first removes
        /// whole entries whose key fails a predicate, and the second trims list contents or removes
        /// entries whose value fails a predicate. Because the second pass runs on the output of the
        /// first, an entry has to pass both.
        /// </summary>
        public IndexedFrame GetSubset(Func<Guid, bool> attributeIdPredicate = null, Func<AttributeObjectCompositeKey, bool> attributeValueKeyPredicate = null, Func<Guid, bool> enumerationValueIdPredicate = null, Func<Guid, bool> interestIdPredicate = null, Func<Guid, bool> itemIdPredicate = null, Func<Guid, bool> personIdPredicate = null, Func<Guid, bool> periodIdPredicate = null, Func<Guid, bool> periodTimingPredicate = null)
        {
            // Passes all eight predicates unchanged, so the base data and the index tables are
            // narrowed by the same rules.
            var frameSubset = base.GetSubset(attributeIdPredicate, attributeValueKeyPredicate, enumerationValueIdPredicate, interestIdPredicate, itemIdPredicate, personIdPredicate, periodIdPredicate, periodTimingPredicate);

            // Relies on the protected constructor and on the base properties being settable from
            // this class.
            var subset = new IndexedFrame
            {
                Attributes = frameSubset.Attributes,
                AttributeValues = frameSubset.AttributeValues,
                EnumerationValues = frameSubset.EnumerationValues,
                Interests = frameSubset.Interests,
                Items = frameSubset.Items,
                People = frameSubset.People,
                Periods = frameSubset.Periods,
                PeriodsTiming = frameSubset.PeriodsTiming
            };

            // Each local starts as this frame's own dictionary. A table whose predicates are all
            // null is therefore assigned to the subset as the same instance, and when every
            // predicate is null the subset shares all ten tables with this frame.
            var attributeValueKeysByAttributeId = this.AttributeValueKeysByAttributeId;
            var attributeValueKeysByEnumerationValueId = this.AttributeValueKeysByEnumerationValueId;
            var attributeValueKeysByObjectId = this.AttributeValueKeysByObjectId;
            var enumerationValueIdsByAttributeId = this.EnumerationValueIdsByAttributeId;
            var interestIdsByItemId = this.InterestIdsByItemId;
            var interestIdsByPersonId = this.InterestIdsByPersonId;
            var periodIdsByItemId = this.PeriodIdsByItemId;
            var periodIdsByPersonId = this.PeriodIdsByPersonId;
            var timingByPeriodId = this.TimingByPeriodId;
            var timingByPersonId = this.TimingByPersonId;

            // First pass: keep or drop whole entries by key. Kept entries reuse the existing inner
            // lists rather than copies.
            if (attributeIdPredicate != null)
            {
                attributeValueKeysByAttributeId = attributeValueKeysByAttributeId.Where(kv => attributeIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
                enumerationValueIdsByAttributeId = enumerationValueIdsByAttributeId.Where((kv => attributeIdPredicate(kv.Key))).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            // This removes table entries keyed by a failing enumeration value id. The same
            // predicate trims the id lists of EnumerationValueIdsByAttributeId in the second pass.
            if (enumerationValueIdPredicate != null)
            {
                attributeValueKeysByEnumerationValueId = attributeValueKeysByEnumerationValueId.Where(kv => enumerationValueIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            // One item predicate narrows three tables. Any key that is not an item id is removed
            // from AttributeValueKeysByObjectId whenever the predicate rejects it.
            if (itemIdPredicate != null)
            {
                attributeValueKeysByObjectId = attributeValueKeysByObjectId.Where(kv => itemIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
                interestIdsByItemId = interestIdsByItemId.Where(kv => itemIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
                periodIdsByItemId = periodIdsByItemId.Where(kv => itemIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            // Only keys are tested here; the Guid values of TimingByPeriodId are checked against
            // this predicate in the second pass.
            if (personIdPredicate != null)
            {
                interestIdsByPersonId = interestIdsByPersonId.Where(kv => personIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
                periodIdsByPersonId = periodIdsByPersonId.Where(kv => personIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
                timingByPersonId = timingByPersonId.Where(kv => personIdPredicate(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            // Tests the keys of TimingByPeriodId. Period lists and TimingByPersonId values are
            // handled in the second pass.
            if (periodIdPredicate != null)
            {
                timingByPeriodId = timingByPeriodId.Where(p => periodIdPredicate(p.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            // Second pass: trim list contents and keep every key, even when its list ends up
            // empty. For example, key A mapped to [k1, k2], with a predicate that keeps only k2,
            // becomes A: [k2]; if nothing passes, A stays with [].
            if (attributeValueKeyPredicate != null)
            {
                // The tuple's Value is cast to IReadOnlyList so that the resulting dictionary
                // matches the property type.
                attributeValueKeysByAttributeId = attributeValueKeysByAttributeId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.Where(key => attributeValueKeyPredicate(key)).ToList())).ToDictionary(t => t.Key, t => t.Value);
                attributeValueKeysByEnumerationValueId = attributeValueKeysByEnumerationValueId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.Where(key => attributeValueKeyPredicate(key)).ToList())).ToDictionary(t => t.Key, t => t.Value);
                attributeValueKeysByObjectId = attributeValueKeysByObjectId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<AttributeObjectCompositeKey>)kv.Value.Where(key => attributeValueKeyPredicate(key)).ToList())).ToDictionary(t => t.Key, t => t.Value);
            }
            // Trims the id lists under each attribute key; the key filter for this predicate ran
            // earlier on a different table.
            if (enumerationValueIdPredicate != null)
            {
                enumerationValueIdsByAttributeId = enumerationValueIdsByAttributeId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<Guid>)kv.Value.Where(id => enumerationValueIdPredicate(id)).ToList())).ToDictionary(t => t.Key, t => t.Value);
            }
            // No table is keyed by interest id, so this predicate only trims the interest id lists
            // of the item and person tables.
            if (interestIdPredicate != null)
            {
                interestIdsByItemId = interestIdsByItemId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<Guid>)kv.Value.Where(id => interestIdPredicate(id)).ToList())).ToDictionary(t => t.Key, t => t.Value);
                interestIdsByPersonId = interestIdsByPersonId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<Guid>)kv.Value.Where(id => interestIdPredicate(id)).ToList())).ToDictionary(t => t.Key, t => t.Value);
            }
            if (periodIdPredicate != null)
            {
                periodIdsByItemId = periodIdsByItemId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<Guid>)kv.Value.Where(id => periodIdPredicate(id)).ToList())).ToDictionary(t => t.Key, t => t.Value);
                periodIdsByPersonId = periodIdsByPersonId.Select(kv => (Key: kv.Key, Value: (IReadOnlyList<Guid>)kv.Value.Where(id => periodIdPredicate(id)).ToList())).ToDictionary(t => t.Key, t => t.Value);

                // Removes a person entry whose mapped Guid fails the period predicate. This
                // applies on top of the person key filter, so an entry survives only if its key
                // passes the person test and its value passes the period test.
                timingByPersonId = timingByPersonId.Where(kv => periodIdPredicate(kv.Value)).ToDictionary(kv => kv.Key, kv => kv.Value);
            }
            if (personIdPredicate != null)
            {
                // Same pattern reversed: a TimingByPeriodId entry remains only if its key passed
                // the period predicate and its value passes the person predicate.
                timingByPeriodId = timingByPeriodId.Where(kv => personIdPredicate(kv.Value)).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            // Protected setters are reachable here because subset is an IndexedFrame created
            // inside its own class.
            subset.AttributeValueKeysByAttributeId = attributeValueKeysByAttributeId;
            subset.AttributeValueKeysByEnumerationValueId = attributeValueKeysByEnumerationValueId;
            subset.AttributeValueKeysByObjectId = attributeValueKeysByObjectId;
            subset.EnumerationValueIdsByAttributeId = enumerationValueIdsByAttributeId;
            subset.InterestIdsByItemId = interestIdsByItemId;
            subset.InterestIdsByPersonId = interestIdsByPersonId;
            subset.PeriodIdsByItemId = periodIdsByItemId;
            subset.PeriodIdsByPersonId = periodIdsByPersonId;
            subset.TimingByPeriodId = timingByPeriodId;
            subset.TimingByPersonId = timingByPersonId;

            return subset;
        }
    }
}
