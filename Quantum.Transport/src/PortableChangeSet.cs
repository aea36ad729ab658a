/*
 * Converts the domain ChangeSet into a form Newtonsoft.Json can serialize under short keys, merges
 * successive change sets into one, and converts back. The constructor and ToChangeSet copy only
 * non-empty collections and leave the rest null, so null and empty mean the same thing. MergeWith
 * folds a later change set into this one per entity kind: an incoming create/update drops the id
 * from pending deletions, and an incoming deletion is recorded and passed to the create/update
 * dictionary. Period start and stop timing requests that meet cancel each other out. The merge
 * ends by nulling every empty collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// OptIn means only members marked with JsonProperty are written or read; anything else,
    /// including IsEmpty, never reaches the JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PortableChangeSet
    {
        #region Constructor(s)

        /// <summary>
        /// Leaves every collection null, which IsEmpty reports as empty; Newtonsoft can use this
        /// public parameterless constructor when deserializing.
        /// </summary>
        public PortableChangeSet()
        { }

        /// <summary>
        /// Takes a shallow copy of each non-empty collection of changeSet into a new Dictionary or
        /// HashSet and leaves the rest null; a null changeSet throws NullReferenceException on the
        /// first access.
        /// </summary>
        public PortableChangeSet(ChangeSet changeSet)
        {
            // A null collection gives a null Count, and null > 0 is false, so null and empty are
            // both skipped and the property stays null.
            if (changeSet.CreateOrUpdateAttributes?.Count > 0)
            {
                // The source is cast to IDictionary so the Dictionary copy constructor can take
                // it; a source that does not implement that interface throws InvalidCastException
                // here.
                CreateOrUpdateAttributes = new Dictionary<Guid, Entities.Attribute>((IDictionary<Guid, Entities.Attribute>)changeSet.CreateOrUpdateAttributes);
            }

            if (changeSet.CreateOrUpdateAttributeValues?.Count > 0)
            {
                CreateOrUpdateAttributeValues = new Dictionary<AttributeObjectCompositeKey, object>((IDictionary<AttributeObjectCompositeKey, object>)changeSet.CreateOrUpdateAttributeValues);
            }

            if (changeSet.CreateOrUpdateEnumerationValues?.Count > 0)
            {
                CreateOrUpdateEnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>((IDictionary<Guid, AttributeCorrelation<EnumerationValue>>)changeSet.CreateOrUpdateEnumerationValues);
            }

            if (changeSet.CreateOrUpdateInterests?.Count > 0)
            {
                CreateOrUpdateInterests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>((IDictionary<Guid, ItemPersonCorrelation<Interest>>)changeSet.CreateOrUpdateInterests);
            }

            if (changeSet.CreateOrUpdateItems?.Count > 0)
            {
                CreateOrUpdateItems = new Dictionary<Guid, Item>((IDictionary<Guid, Item>)changeSet.CreateOrUpdateItems);
            }

            if (changeSet.CreateOrUpdatePeople?.Count > 0)
            {
                CreateOrUpdatePeople = new Dictionary<Guid, Person>((IDictionary<Guid, Person>)changeSet.CreateOrUpdatePeople);
            }

            if (changeSet.CreateOrUpdatePeriods?.Count > 0)
            {
                CreateOrUpdatePeriods = new Dictionary<Guid, ItemPersonCorrelation<Period>>((IDictionary<Guid, ItemPersonCorrelation<Period>>)changeSet.CreateOrUpdatePeriods);
            }

            if (changeSet.DeleteAttributes?.Count > 0)
            {
                // Deletions become a HashSet, so duplicate ids in the source collapse to one
                // entry, e.g. [A, A, B] becomes {A, B}.
                DeleteAttributes = new HashSet<Guid>(changeSet.DeleteAttributes);
            }

            if (changeSet.DeleteAttributeValues?.Count > 0)
            {
                DeleteAttributeValues = new HashSet<AttributeObjectCompositeKey>(changeSet.DeleteAttributeValues);
            }

            if (changeSet.DeleteEnumerationValues?.Count > 0)
            {
                DeleteEnumerationValues = new HashSet<Guid>(changeSet.DeleteEnumerationValues);
            }

            if (changeSet.DeleteInterests?.Count > 0)
            {
                DeleteInterests = new HashSet<Guid>(changeSet.DeleteInterests);
            }

            if (changeSet.DeleteItems?.Count > 0)
            {
                DeleteItems = new HashSet<Guid>(changeSet.DeleteItems);
            }

            if (changeSet.DeletePeople?.Count > 0)
            {
                DeletePeople = new HashSet<Guid>(changeSet.DeletePeople);
            }

            if (changeSet.DeletePeriods?.Count > 0)
            {
                DeletePeriods = new HashSet<Guid>(changeSet.DeletePeriods);
            }

            // Period timing requests are copied like deletions: ids only, with duplicates removed.
            if (changeSet.PeriodsStartTiming?.Count > 0)
            {
                PeriodsStartTiming = new HashSet<Guid>(changeSet.PeriodsStartTiming);
            }

            if (changeSet.PeriodsStopTiming?.Count > 0)
            {
                PeriodsStopTiming = new HashSet<Guid>(changeSet.PeriodsStopTiming);
            }
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Applies changeSet on top of this instance, mutating only this instance; changeSet's
        /// collections are read and copied, never changed, and a null argument throws
        /// NullReferenceException. For each kind, create/updates are handled before deletions, so
        /// an id both created and deleted in the incoming set is added to the delete set last and
        /// stays there.
        /// </summary>
        public void MergeWith(PortableChangeSet changeSet)
        {
            // Any() on a null collection gives null, and null == true is false, so a missing or
            // empty incoming collection skips the whole block.
            if (changeSet.CreateOrUpdateAttributes?.Any() == true)
            {
                if (CreateOrUpdateAttributes == null)
                {
                    // A fresh copy rather than the incoming instance, so later changes to either
                    // change set do not leak into the other.
                    CreateOrUpdateAttributes = new Dictionary<Guid, Entities.Attribute>(changeSet.CreateOrUpdateAttributes);
                }
                else
                {
                    // Entries are combined through the UnionWith extension with its flag set to
                    // true.
                    CreateOrUpdateAttributes.UnionWith(changeSet.CreateOrUpdateAttributes, true);
                }

                // A later create or update of an id cancels an earlier pending deletion of it:
                // with DeleteAttributes {A, B} and an incoming create of A, DeleteAttributes
                // becomes {B}.
                DeleteAttributes?.ExceptWith(changeSet.CreateOrUpdateAttributes.Keys);
            }

            if (changeSet.CreateOrUpdateAttributeValues?.Any() == true)
            {
                if (CreateOrUpdateAttributeValues == null)
                {
                    CreateOrUpdateAttributeValues = new Dictionary<AttributeObjectCompositeKey, object>(changeSet.CreateOrUpdateAttributeValues);
                }
                else
                {
                    CreateOrUpdateAttributeValues.UnionWith(changeSet.CreateOrUpdateAttributeValues, true);
                }

                DeleteAttributeValues?.ExceptWith(changeSet.CreateOrUpdateAttributeValues.Keys);
            }

            if (changeSet.CreateOrUpdateEnumerationValues?.Any() == true)
            {
                if (CreateOrUpdateEnumerationValues == null)
                {
                    CreateOrUpdateEnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(changeSet.CreateOrUpdateEnumerationValues);
                }
                else
                {
                    CreateOrUpdateEnumerationValues.UnionWith(changeSet.CreateOrUpdateEnumerationValues, true);
                }

                DeleteEnumerationValues?.ExceptWith(changeSet.CreateOrUpdateEnumerationValues.Keys);
            }

            if (changeSet.CreateOrUpdateInterests?.Any() == true)
            {
                if (CreateOrUpdateInterests == null)
                {
                    CreateOrUpdateInterests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>(changeSet.CreateOrUpdateInterests);
                }
                else
                {
                    CreateOrUpdateInterests.UnionWith(changeSet.CreateOrUpdateInterests, true);
                }

                DeleteInterests?.ExceptWith(changeSet.CreateOrUpdateInterests.Keys);
            }

            if (changeSet.CreateOrUpdateItems?.Any() == true)
            {
                if (CreateOrUpdateItems == null)
                {
                    CreateOrUpdateItems = new Dictionary<Guid, Item>(changeSet.CreateOrUpdateItems);
                }
                else
                {
                    CreateOrUpdateItems.UnionWith(changeSet.CreateOrUpdateItems, true);
                }

                DeleteItems?.ExceptWith(changeSet.CreateOrUpdateItems.Keys);
            }

            if (changeSet.CreateOrUpdatePeople?.Any() == true)
            {
                if (CreateOrUpdatePeople == null)
                {
                    CreateOrUpdatePeople = new Dictionary<Guid, Person>(changeSet.CreateOrUpdatePeople);
                }
                else
                {
                    CreateOrUpdatePeople.UnionWith(changeSet.CreateOrUpdatePeople, true);
                }

                DeletePeople?.ExceptWith(changeSet.CreateOrUpdatePeople.Keys);
            }

            if (changeSet.CreateOrUpdatePeriods?.Any() == true)
            {
                if (CreateOrUpdatePeriods == null)
                {
                    CreateOrUpdatePeriods = new Dictionary<Guid, ItemPersonCorrelation<Period>>(changeSet.CreateOrUpdatePeriods);
                }
                else
                {
                    CreateOrUpdatePeriods.UnionWith(changeSet.CreateOrUpdatePeriods, true);
                }

                DeletePeriods?.ExceptWith(changeSet.CreateOrUpdatePeriods.Keys);
            }

            // Deletions are merged second, after every create/update block has run.
            if (changeSet.DeleteAttributes?.Any() == true)
            {
                if (DeleteAttributes == null)
                {
                    DeleteAttributes = new HashSet<Guid>(changeSet.DeleteAttributes);
                }
                else
                {
                    DeleteAttributes.UnionWith(changeSet.DeleteAttributes);
                }

                // The incoming deletion ids are handed to the create/update dictionary's
                // ExceptWith extension.
                CreateOrUpdateAttributes?
                    .ExceptWith(changeSet.DeleteAttributes);
            }

            if (changeSet.DeleteAttributeValues?.Any() == true)
            {
                if (DeleteAttributeValues == null)
                {
                    DeleteAttributeValues = new HashSet<AttributeObjectCompositeKey>(changeSet.DeleteAttributeValues);
                }
                else
                {
                    DeleteAttributeValues.UnionWith(changeSet.DeleteAttributeValues);
                }

                CreateOrUpdateAttributeValues?
                    .ExceptWith(changeSet.DeleteAttributeValues);
            }

            if (changeSet.DeleteEnumerationValues?.Any() == true)
            {
                if (DeleteEnumerationValues == null)
                {
                    DeleteEnumerationValues = new HashSet<Guid>(changeSet.DeleteEnumerationValues);
                }
                else
                {
                    DeleteEnumerationValues.UnionWith(changeSet.DeleteEnumerationValues);
                }

                CreateOrUpdateEnumerationValues?
                    .ExceptWith(changeSet.DeleteEnumerationValues);
            }

            if (changeSet.DeleteInterests?.Any() == true)
            {
                if (DeleteInterests == null)
                {
                    DeleteInterests = new HashSet<Guid>(changeSet.DeleteInterests);
                }
                else
                {
                    DeleteInterests.UnionWith(changeSet.DeleteInterests);
                }

                CreateOrUpdateInterests?
                    .ExceptWith(changeSet.DeleteInterests);
            }

            if (changeSet.DeleteItems?.Any() == true)
            {
                if (DeleteItems == null)
                {
                    DeleteItems = new HashSet<Guid>(changeSet.DeleteItems);
                }
                else
                {
                    DeleteItems.UnionWith(changeSet.DeleteItems);
                }

                CreateOrUpdateItems?
                    .ExceptWith(changeSet.DeleteItems);
            }

            if (changeSet.DeletePeople?.Any() == true)
            {
                if (DeletePeople == null)
                {
                    DeletePeople = new HashSet<Guid>(changeSet.DeletePeople);
                }
                else
                {
                    DeletePeople.UnionWith(changeSet.DeletePeople);
                }

                CreateOrUpdatePeople?
                    .ExceptWith(changeSet.DeletePeople);
            }

            if (changeSet.DeletePeriods?.Any() == true)
            {
                if (DeletePeriods == null)
                {
                    DeletePeriods = new HashSet<Guid>(changeSet.DeletePeriods);
                }
                else
                {
                    DeletePeriods.UnionWith(changeSet.DeletePeriods);
                }

                // Deleting periods also reaches the two timing sets below, since timing for a
                // deleted period is dropped here.
                CreateOrUpdatePeriods?
                    .ExceptWith(changeSet.DeletePeriods);

                // HashSet.ExceptWith removes these ids from the start and stop timing sets; ids
                // that are absent are ignored.
                PeriodsStartTiming?
                    .ExceptWith(changeSet.DeletePeriods);

                PeriodsStopTiming?
                    .ExceptWith(changeSet.DeletePeriods);
            }

            // An incoming start cancels a pending stop for the same period instead of both being
            // kept.
            if (changeSet.PeriodsStartTiming?.Any() == true)
            {
                // The current stop set is copied before the intersection, since IntersectWith
                // mutates its receiver and must not narrow PeriodsStopTiming itself.
                var conflictingIds = new HashSet<Guid>(PeriodsStopTiming ?? Enumerable.Empty<Guid>());
                conflictingIds.IntersectWith(changeSet.PeriodsStartTiming);

                var idsStartTiming = new HashSet<Guid>(changeSet.PeriodsStartTiming);
                // Only starts that did not cancel a stop are added. Example: PeriodsStopTiming
                // {A}, incoming start {A, B}: conflicts {A}, start gains {B}, stop loses A.
                idsStartTiming.ExceptWith(conflictingIds);

                if (PeriodsStartTiming == null)
                {
                    // idsStartTiming may be empty here when every incoming id was a conflict; the
                    // cleanup at the end nulls such a set.
                    PeriodsStartTiming = new HashSet<Guid>(idsStartTiming);
                }
                else
                {
                    PeriodsStartTiming.UnionWith(idsStartTiming);
                }

                // The cancelled stops are removed, so the id appears in neither timing set.
                PeriodsStopTiming?.ExceptWith(conflictingIds);
            }

            // Mirror of the start block, but it runs after it and sees the start set already
            // updated by the incoming starts.
            if (changeSet.PeriodsStopTiming?.Any() == true)
            {
                // Because of that order, an id in both incoming sets cancels itself: incoming
                // start {B} and stop {B} with both sets empty first add B to starts, then find B
                // as a conflict here, remove it from starts and never add it to stops.
                var conflictingIds = new HashSet<Guid>(PeriodsStartTiming ?? Enumerable.Empty<Guid>());
                conflictingIds.IntersectWith(changeSet.PeriodsStopTiming);

                var idsStopTiming = new HashSet<Guid>(changeSet.PeriodsStopTiming);
                idsStopTiming.ExceptWith(conflictingIds);

                if (PeriodsStopTiming == null)
                {
                    PeriodsStopTiming = new HashSet<Guid>(idsStopTiming);
                }
                else
                {
                    PeriodsStopTiming.UnionWith(idsStopTiming);
                }

                PeriodsStartTiming?
                    .ExceptWith(conflictingIds);
            }

            // The merge can empty collections through ExceptWith calls; resetting each empty one
            // to null restores the null-for-empty rule the constructors use.
            if (CreateOrUpdateAttributes?.Any() != true)
            {
                CreateOrUpdateAttributes = null;
            }

            if (CreateOrUpdateAttributeValues?.Any() != true)
            {
                CreateOrUpdateAttributeValues = null;
            }

            if (CreateOrUpdateEnumerationValues?.Any() != true)
            {
                CreateOrUpdateEnumerationValues = null;
            }

            if (CreateOrUpdateInterests?.Any() != true)
            {
                CreateOrUpdateInterests = null;
            }

            if (CreateOrUpdateItems?.Any() != true)
            {
                CreateOrUpdateItems = null;
            }

            if (CreateOrUpdatePeople?.Any() != true)
            {
                CreateOrUpdatePeople = null;
            }

            if (CreateOrUpdatePeriods?.Any() != true)
            {
                CreateOrUpdatePeriods = null;
            }

            if (DeleteAttributes?.Any() != true)
            {
                DeleteAttributes = null;
            }

            if (DeleteAttributeValues?.Any() != true)
            {
                DeleteAttributeValues = null;
            }

            if (DeleteEnumerationValues?.Any() != true)
            {
                DeleteEnumerationValues = null;
            }

            if (DeleteInterests?.Any() != true)
            {
                DeleteInterests = null;
            }

            if (DeleteItems?.Any() != true)
            {
                DeleteItems = null;
            }

            if (DeletePeople?.Any() != true)
            {
                DeletePeople = null;
            }

            if (DeletePeriods?.Any() != true)
            {
                DeletePeriods = null;
            }

            if (PeriodsStartTiming?.Any() != true)
            {
                PeriodsStartTiming = null;
            }

            if (PeriodsStopTiming?.Any() != true)
            {
                PeriodsStopTiming = null;
            }
        }

        /// <summary>
        /// Builds a new ChangeSet from copies of the current collections, so the result shares no
        /// collection with this instance; empty or null collections become null arguments.
        /// </summary>
        public ChangeSet ToChangeSet()
        {
            Dictionary<Guid, Entities.Attribute> createOrUpdateAttributes = null;
            Dictionary<Quantum.Entities.AttributeObjectCompositeKey, object> createOrUpdateAttributeValues = null;
            Dictionary<Guid, AttributeCorrelation<EnumerationValue>> createOrUpdateEnumerationValues = null;
            Dictionary<Guid, ItemPersonCorrelation<Interest>> createOrUpdateInterests = null;
            Dictionary<Guid, Item> createOrUpdateItems = null;
            Dictionary<Guid, Person> createOrUpdatePeople = null;
            Dictionary<Guid, ItemPersonCorrelation<Period>> createOrUpdatePeriods = null;

            // Deletions and timing requests go out as List copies of the sets; their order is the
            // HashSet's enumeration order.
            List<Guid> deleteAttributeIds = null;
            List<AttributeObjectCompositeKey> deleteAttributeValueKeys = null;
            List<Guid> deleteEnumerationValueIds = null;
            List<Guid> deleteInterestIds = null;
            List<Guid> deleteItemIds = null;
            List<Guid> deletePeopleIds = null;
            List<Guid> deletePeriodIds = null;
            List<Guid> periodsStartTimingIds = null;
            List<Guid> periodsStopTimingIds = null;

            // Same null-or-empty test as the constructor: a null property gives a null Count,
            // which does not compare greater than zero.
            if (CreateOrUpdateAttributes?.Count > 0)
            {
                 createOrUpdateAttributes = new Dictionary<Guid, Entities.Attribute>(CreateOrUpdateAttributes);
            }

            if (CreateOrUpdateAttributeValues?.Count > 0)
            {
                createOrUpdateAttributeValues = new Dictionary<AttributeObjectCompositeKey, object>(CreateOrUpdateAttributeValues);
            }

            if (CreateOrUpdateEnumerationValues?.Count > 0)
            {
                createOrUpdateEnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>(CreateOrUpdateEnumerationValues);
            }

            if (CreateOrUpdateInterests?.Count > 0)
            {
                createOrUpdateInterests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>(CreateOrUpdateInterests);
            }

            if (CreateOrUpdateItems?.Count > 0)
            {
                createOrUpdateItems = new Dictionary<Guid, Item>(CreateOrUpdateItems);
            }

            if (CreateOrUpdatePeople?.Count > 0)
            {
                createOrUpdatePeople = new Dictionary<Guid, Person>(CreateOrUpdatePeople);
            }

            if (CreateOrUpdatePeriods?.Count > 0)
            {
                createOrUpdatePeriods = new Dictionary<Guid, ItemPersonCorrelation<Period>>(CreateOrUpdatePeriods);
            }

            if (DeleteAttributes?.Count > 0)
            {
                deleteAttributeIds = new List<Guid>(DeleteAttributes);
            }

            if (DeleteAttributeValues?.Count > 0)
            {
                deleteAttributeValueKeys = new List<AttributeObjectCompositeKey>(DeleteAttributeValues);
            }

            if (DeleteEnumerationValues?.Count > 0)
            {
                deleteEnumerationValueIds = new List<Guid>(DeleteEnumerationValues);
            }

            if (DeleteInterests?.Count > 0)
            {
                deleteInterestIds = new List<Guid>(DeleteInterests);
            }

            if (DeleteItems?.Count > 0)
            {
                deleteItemIds = new List<Guid>(DeleteItems);
            }

            if (DeletePeople?.Count > 0)
            {
                deletePeopleIds = new List<Guid>(DeletePeople);
            }

            if (DeletePeriods?.Count > 0)
            {
                deletePeriodIds = new List<Guid>(DeletePeriods);
            }

            if (PeriodsStartTiming?.Count > 0)
            {
                periodsStartTimingIds = new List<Guid>(PeriodsStartTiming);
            }

            if (PeriodsStopTiming?.Count > 0)
            {
                periodsStopTimingIds = new List<Guid>(PeriodsStopTiming);
            }

            // Arguments are positional, so this order must stay in step with the ChangeSet
            // constructor's parameters; note it lists people before periods, unlike the property
            // declarations below.
            return new ChangeSet(
                createOrUpdateAttributes,
                createOrUpdateAttributeValues,
                createOrUpdateEnumerationValues,
                createOrUpdateInterests,
                createOrUpdateItems,
                createOrUpdatePeople,
                createOrUpdatePeriods,
                deleteAttributeIds,
                deleteAttributeValueKeys,
                deleteEnumerationValueIds,
                deleteInterestIds,
                deleteItemIds,
                deletePeopleIds,
                deletePeriodIds,
                periodsStartTimingIds,
                periodsStopTimingIds);
        }

        #endregion

        #region Propert(y/ies)

        /// <summary>
        /// True only when all sixteen collections are null or empty.
        /// </summary>
        [JsonIgnore]
        public bool IsEmpty => CreateOrUpdateAttributes?.Any() != true &&
                               CreateOrUpdateAttributeValues?.Any() != true &&
                               CreateOrUpdateEnumerationValues?.Any() != true &&
                               CreateOrUpdateInterests?.Any() != true &&
                               CreateOrUpdateItems?.Any() != true &&
                               CreateOrUpdatePeople?.Any() != true &&
                               CreateOrUpdatePeriods?.Any() != true &&
                               DeleteAttributes?.Any() != true &&
                               DeleteAttributeValues?.Any() != true &&
                               DeleteEnumerationValues?.Any() != true &&
                               DeleteInterests?.Any() != true &&
                               DeleteItems?.Any() != true &&
                               DeletePeople?.Any() != true &&
                               DeletePeriods?.Any() != true &&
                               PeriodsStartTiming?.Any() != true &&
                               PeriodsStopTiming?.Any() != true;

        /// <summary>
        /// These JSON keys form the serialized format, so changing one breaks reading data written
        /// with the old key.
        /// </summary>
        [JsonProperty("ca")]
        public Dictionary<Guid, Entities.Attribute> CreateOrUpdateAttributes { get; set; }

        /// <summary>
        /// The values are typed only as object and keyed by a composite key, so they are written
        /// and read by AttributeValueDictionaryJsonConverter rather than default dictionary
        /// handling.
        /// </summary>
        [JsonProperty("cv")]
        [JsonConverter(typeof(AttributeValueDictionaryJsonConverter))]
        public Dictionary<AttributeObjectCompositeKey, object> CreateOrUpdateAttributeValues { get; set; }

        [JsonProperty("ce")]
        public Dictionary<Guid, AttributeCorrelation<EnumerationValue>> CreateOrUpdateEnumerationValues { get; set; }

        [JsonProperty("ci")]
        public Dictionary<Guid, ItemPersonCorrelation<Interest>> CreateOrUpdateInterests { get; set; }

        [JsonProperty("ct")]
        public Dictionary<Guid, Item> CreateOrUpdateItems { get; set; }

        [JsonProperty("cr")]
        public Dictionary<Guid, ItemPersonCorrelation<Period>> CreateOrUpdatePeriods { get; set; }

        [JsonProperty("cp")]
        public Dictionary<Guid, Person> CreateOrUpdatePeople { get; set; }

        /// <summary>
        /// Deletion and timing sets hold only ids, since no entity data is needed to delete or time
        /// them.
        /// </summary>
        [JsonProperty("da")]
        public HashSet<Guid> DeleteAttributes { get; set; }

        /// <summary>
        /// The composite keys pass through AttributeValueKeyHashSetJsonConverter in both
        /// directions.
        /// </summary>
        [JsonProperty("dv")]
        [JsonConverter(typeof(AttributeValueKeyHashSetJsonConverter))]
        public HashSet<AttributeObjectCompositeKey> DeleteAttributeValues { get; set; }

        [JsonProperty("de")]
        public HashSet<Guid> DeleteEnumerationValues { get; set; }

        [JsonProperty("di")]
        public HashSet<Guid> DeleteInterests { get; set; }

        [JsonProperty("dt")]
        public HashSet<Guid> DeleteItems { get; set; }

        [JsonProperty("dr")]
        public HashSet<Guid> DeletePeriods { get; set; }

        [JsonProperty("dp")]
        public HashSet<Guid> DeletePeople { get; set; }

        /// <summary>
        /// Holds period ids that must not also be in PeriodsStopTiming after a merge, as the
        /// conflict handling in MergeWith ensures.
        /// </summary>
        [JsonProperty("ps")]
        public HashSet<Guid> PeriodsStartTiming { get; set; }

        /// <summary>
        /// Kept disjoint from PeriodsStartTiming by MergeWith, while the constructor copies
        /// whatever the source change set holds.
        /// </summary>
        [JsonProperty("pe")]
        public HashSet<Guid> PeriodsStopTiming { get; set; }

        #endregion
    }
}
