/*
 * Answers yes-or-no questions and fetches entities during a paired client's sync. It checks
 * whether an id is in the pending change set, whether a create, update or delete of each entity
 * kind has been rejected, and whether the current frame holds a given attribute, attribute value,
 * enumeration value, interest, item, person or period. Each rejection check counts a missing
 * collection as "not rejected", and each index lookup returns an empty sequence for an unindexed
 * id. The Get methods index the frame directly with no fallback, unlike the index lookups, so they
 * suit ids already confirmed by the matching Has check. The last method saves the sync point and
 * pending change set through the backing store.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quantum.Entities;

using Attribute = Quantum.Entities.Attribute;

namespace Quantum.Server {

    public partial class PairedClientTransactor : Transactor {

        private sealed partial class gg {

            /// <summary>
            /// True when the id is a key among pending period creates or updates, or is listed
            /// among pending period deletes. A null pendingChangeSet or null collection makes the
            /// ?. chain yield null, and null == true is false, so the result is false, not an
            /// exception.
            /// </summary>
            internal bool IsPendingPeriodChange(Guid id) =>
                this.pendingChangeSet?.CreateOrUpdatePeriods?.ContainsKey(id) == true ||
                this.pendingChangeSet?.DeletePeriods?.Contains(id) == true;
            
            /// <summary>
            /// Every Is...NotRejected check follows this pattern: a null rejected collection gives
            /// null, null == true is false, and the negation makes it true, so "nothing recorded"
            /// means "not rejected". Unlike pendingChangeSet above, rejectedChanges itself is
            /// dereferenced without ?., so it must be non-null here.
            /// </summary>
            internal bool IsAttributeNotRejected(KeyValuePair<Guid, Attribute> kv) =>
                !(this.rejectedChanges.CreateOrUpdateAttributes?.ContainsKey(kv.Key) == true);
            
            /// <summary>
            /// The cast makes ContainsKey resolve through the IReadOnlyDictionary interface. The ?.
            /// comes after the cast, so a null collection still counts as not rejected.
            /// </summary>
            internal bool IsAttributeValueNotRejected(KeyValuePair<AttributeObjectCompositeKey, Object> kv) =>
                !(((IReadOnlyDictionary<AttributeObjectCompositeKey, Object>)this.rejectedChanges.CreateOrUpdateAttributeValues)?.ContainsKey(kv.Key) == true);
            
            internal bool IsEnumerationValueNotRejected(KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>> kv) =>
                !(this.rejectedChanges.CreateOrUpdateEnumerationValues?.ContainsKey(kv.Key) == true);
            
            internal bool IsInterestNotRejected(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> kv) =>
                !(this.rejectedChanges.CreateOrUpdateInterests?.ContainsKey(kv.Key) == true);
            
            internal bool IsItemNotRejected(KeyValuePair<Guid, Item> kv) =>
                !(this.rejectedChanges.CreateOrUpdateItems?.ContainsKey(kv.Key) == true);
            
            internal bool IsPersonNotRejected(KeyValuePair<Guid, Person> kv) =>
                !(this.rejectedChanges.CreateOrUpdatePeople?.ContainsKey(kv.Key) == true);
            
            internal bool IsPeriodNotRejected(KeyValuePair<Guid, ItemPersonCorrelation<Period>> kv) =>
                !(this.rejectedChanges.CreateOrUpdatePeriods?.ContainsKey(kv.Key) == true);
            
            /// <summary>
            /// The deletion checks use the same null convention but test membership with Contains
            /// on the rejected delete sets instead of dictionary keys.
            /// </summary>
            internal bool IsAttributeDeletionNotRejected(Guid id) =>
                !(this.rejectedChanges.DeleteAttributes?.Contains(id) == true);
            
            internal bool IsAttributeValueDeletionNotRejected(AttributeObjectCompositeKey key) =>
                !(this.rejectedChanges.DeleteAttributeValues?.Contains(key) == true);
            
            internal bool IsEnumerationValueDeletionNotRejected(Guid id) =>
                !(this.rejectedChanges.DeleteEnumerationValues?.Contains(id) == true);
            
            internal bool IsInterestDeletionNotRejected(Guid id) =>
                !(this.rejectedChanges.DeleteInterests?.Contains(id) == true);
            
            internal bool IsItemDeletionNotRejected(Guid id) =>
                !(this.rejectedChanges.DeleteItems?.Contains(id) == true);
            
            internal bool IsPersonDeletionNotRejected(Guid id) =>
                !(this.rejectedChanges.DeletePeople?.Contains(id) == true);
            
            internal bool IsPeriodDeletionNotRejected(Guid id) =>
                !(this.rejectedChanges.DeletePeriods?.Contains(id) == true);
            
            /// <summary>
            /// Short-circuits in order: an id absent from Periods returns false before PersonId is
            /// read. A period owned by this.pt.PersonId also returns false. Only a period of
            /// another person whose id is not in PeriodsTiming returns true.
            /// </summary>
            internal bool IsUntimedPeriodOfOtherPerson(Guid id) =>
                ((Frame)this.frame).Periods.TryGetValue(id, out var scanned) &&
                scanned.PersonId != this.pt.PersonId &&
                !((Frame)this.frame).PeriodsTiming.Contains(id);
            
            /// <summary>
            /// Has and Get pairs read the frame's main collections by id after casting this.frame
            /// to Frame.
            /// </summary>
            internal bool HasAttribute(Guid id) =>
                ((Frame)this.frame).Attributes.ContainsKey(id);
            
            internal Attribute GetAttribute(Guid id) =>
                ((Frame)this.frame).Attributes[id];
            
            /// <summary>
            /// The by-id indexes are read from this.frame without the Frame cast. An id with no
            /// entry yields Enumerable.Empty, so callers can enumerate the result without a null or
            /// presence check.
            /// </summary>
            internal IEnumerable<AttributeObjectCompositeKey> GetAttributeValueKeysByAttributeId(Guid id) =>
                this.frame.AttributeValueKeysByAttributeId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<AttributeObjectCompositeKey>();
            
            internal IEnumerable<AttributeObjectCompositeKey> GetAttributeValueKeysByEnumerationValueId(Guid id) =>
                this.frame.AttributeValueKeysByEnumerationValueId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<AttributeObjectCompositeKey>();
            
            internal IEnumerable<AttributeObjectCompositeKey> GetAttributeValueKeysByObjectId(Guid id) =>
                this.frame.AttributeValueKeysByObjectId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<AttributeObjectCompositeKey>();
            
            /// <summary>
            /// The attribute values are again viewed as IReadOnlyDictionary so ContainsKey and the
            /// indexer resolve through that interface, matching the rejection checks above.
            /// </summary>
            internal bool HasAttributeValue(AttributeObjectCompositeKey key) =>
                ((IReadOnlyDictionary<AttributeObjectCompositeKey, Object>)((Frame)this.frame).AttributeValues).ContainsKey(key);
            
            internal Object GetAttributeValue(AttributeObjectCompositeKey id) =>
                ((IReadOnlyDictionary<AttributeObjectCompositeKey, Object>)((Frame)this.frame).AttributeValues)[id];
            
            internal IEnumerable<Guid> GetEnumerationValueIdsByAttributeId(Guid id) =>
                this.frame.EnumerationValueIdsByAttributeId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<Guid>();
            
            internal bool HasEnumerationValue(Guid id) =>
                ((Frame)this.frame).EnumerationValues.ContainsKey(id);
            
            internal AttributeCorrelation<EnumerationValue> GetEnumerationValue(Guid id) =>
                ((Frame)this.frame).EnumerationValues[id];
            
            internal IEnumerable<Guid> GetInterestIdsByItemId(Guid id) =>
                this.frame.InterestIdsByItemId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<Guid>();
            
            internal IEnumerable<Guid> GetInterestIdsByPersonId(Guid id) =>
                this.frame.InterestIdsByPersonId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<Guid>();
            
            internal bool HasInterest(Guid id) =>
                ((Frame)this.frame).Interests.ContainsKey(id);
            
            internal ItemPersonCorrelation<Interest> GetInterest(Guid id) =>
                ((Frame)this.frame).Interests[id];
            
            internal bool HasItem(Guid id) =>
                ((Frame)this.frame).Items.ContainsKey(id);
            
            internal Item GetItem(Guid id) =>
                ((Frame)this.frame).Items[id];
            
            internal bool HasPerson(Guid id) =>
                ((Frame)this.frame).People.ContainsKey(id);
            
            internal Person GetPerson(Guid id) =>
                ((Frame)this.frame).People[id];
            
            internal IEnumerable<Guid> GetPeriodIdsByItemId(Guid id) =>
                this.frame.PeriodIdsByItemId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<Guid>();
            
            internal IEnumerable<Guid> GetPeriodIdsByPersonId(Guid id) =>
                this.frame.PeriodIdsByPersonId.TryGetValue(id, out var keys)
                    ? keys
                    : Enumerable.Empty<Guid>();
            
            internal bool HasPeriod(Guid id) =>
                ((Frame)this.frame).Periods.ContainsKey(id);
            
            internal ItemPersonCorrelation<Period> GetPeriod(Guid id) =>
                ((Frame)this.frame).Periods[id];
            
            /// <summary>
            /// Each Lacks method is the exact negation of the matching Has method. It gives the
            /// opposite test under its own name rather than a negated call.
            /// </summary>
            internal bool LacksAttribute(Guid id) =>
                !((Frame)this.frame).Attributes.ContainsKey(id);
            
            internal bool LacksAttributeValue(AttributeObjectCompositeKey key) =>
                !((IReadOnlyDictionary<AttributeObjectCompositeKey, Object>)((Frame)this.frame).AttributeValues).ContainsKey(key);
            
            internal bool LacksEnumerationValue(Guid id) =>
                !((Frame)this.frame).EnumerationValues.ContainsKey(id);
            
            internal bool LacksInterest(Guid id) =>
                !((Frame)this.frame).Interests.ContainsKey(id);
            
            internal bool LacksItem(Guid id) =>
                !((Frame)this.frame).Items.ContainsKey(id);
            
            internal bool LacksPerson(Guid id) =>
                !((Frame)this.frame).People.ContainsKey(id);
            
            internal bool LacksPeriod(Guid id) =>
                !((Frame)this.frame).Periods.ContainsKey(id);
            
            /// <summary>
            /// Mirrors IsUntimedPeriodOfOtherPerson but requires the id to be in PeriodsTiming. For
            /// a period in the frame owned by another person, exactly one of the two methods is
            /// true; for a missing or own period, both are false.
            /// </summary>
            internal bool IsTimedPeriodOfOtherPerson(Guid id) =>
                ((Frame)this.frame).Periods.TryGetValue(id, out var scanned) &&
                scanned.PersonId != this.pt.PersonId &&
                ((Frame)this.frame).PeriodsTiming.Contains(id);
            
            /// <summary>
            /// Forwards PairedClientId, currentSync, from and enumeratedAttributeIds to the backing
            /// store and returns its task unawaited. Completion or failure is only seen by a caller
            /// that awaits the result.
            /// </summary>
            internal System.Threading.Tasks.Task CommitPairedClientLastSyncAndPendingChangeSetAsync() =>
                BackingStore.Current.CommitPairedClientLastSyncAndPendingChangeSetAsync(
                    this.bcm.bck.PairedClientId, this.currentSync, this.from, null, this.enumeratedAttributeIds
                );
        }
    }
}
