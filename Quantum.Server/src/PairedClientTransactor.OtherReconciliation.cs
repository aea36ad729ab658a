/*
 * Reconciles a paired client's offline change set against the change set still pending for it,
 * then applies what remains through the data store. The one method first may move this person's
 * update and a timing stop out of the pending set so they survive filtering. It then drops offline
 * entries the pending set already holds and splits off entries that were rejected before. Finally
 * it applies the rest and merges whatever the store could not apply into rejectedChanges. It reads
 * and replaces the shared fields offlineChanges, pendingChangeSet, rejectedChanges and frame,
 * reloading frame inside the first branch and again at the end.
 */
using Quantum.Entities;
using Quantum.Server;
using Quantum.Server.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Attribute = Quantum.Entities.Attribute;

namespace Quantum.Server
{
	public partial class PairedClientTransactor : Transactor
    {
        /// <summary>
        /// Runs its steps in a fixed order, each reading the fields the step before rewrote.
        /// offlineChanges and rejectedChanges are dereferenced without a null check, so both must
        /// be non-null on entry; pendingChangeSet may be null, which skips the first branch and the
        /// pending filter.
        /// </summary>
        private async Task ReconcileOfflineChangesAsync()
        {
            // Taken only when both the offline and pending sets create or update this person and
            // no ClientSessionTransactor is registered for the person. The "?. == true" form turns
            // a missing dictionary into false instead of throwing.
            if (offlineChanges.CreateOrUpdatePeople?.ContainsKey(personTransactor.PersonId) == true
                && pendingChangeSet?.CreateOrUpdatePeople?.ContainsKey(personTransactor.PersonId) == true
                && (await personTransactor.GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait(false)).Count() == 0)
            {
                // With the person gone from the pending set, the pending filter further down has
                // nothing to compare the offline person entry with, so that entry is kept and
                // applied even if its value equals the pending one.
                pendingChangeSet.CreateOrUpdatePeople.Remove(personTransactor.PersonId);
                // Reloads the snapshot so the timing check and period lookups below see the
                // store's current state, not the frame held from before.
                frame = await dataStore.IndexedSnapshotAsync().ConfigureAwait(false);
                // timingPeriodId is nullable; with no value there is no timing stop to move.
                if (timingPeriodId != null)
                {
                    // Moves the stop only if the pending set stops this period and the fresh frame
                    // shows no timing at all for this person.
                    if (pendingChangeSet.PeriodsStopTiming?.Contains(timingPeriodId.Value) == true
                        && !frame.TimingByPersonId.ContainsKey(personTransactor.PersonId))
                    {
                        // The stop is moved from the pending set into the offline set. Because it
                        // is no longer pending, the filter below keeps it and it gets applied. The
                        // stop id sits in the last argument, which is PeriodsStopTiming,
                        // the field the filter reads last.
                        offlineChanges = ChangeSet.Merge(offlineChanges, new ChangeSet(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, new Guid[] { timingPeriodId.Value }));
                        // ExceptWith removes the id from the pending set in place, so the pending
                        // filter no longer finds it and does not strip it from the offline stops.
                        pendingChangeSet.PeriodsStopTiming.ExceptWith(new Guid[] { timingPeriodId.Value });
                    }
                }
                // Picks the first offline stop id whose period exists in the frame and belongs to
                // this person. The cast is needed to reach Periods on frame. If the offline set
                // has no stop list, the result is null.
                Guid? stoppedMyPeriodId = offlineChanges.PeriodsStopTiming?.FirstOrDefault(id => ((Frame)frame).Periods.TryGetValue(id, out var p) && p.PersonId == personTransactor.PersonId);
                if (stoppedMyPeriodId.HasValue)
                {
                    // Acts only when the pending set also stops this period and the offline set
                    // also creates or updates it. A period handled at the step above was already
                    // removed from the pending stops, so it does not match here.
                    if (pendingChangeSet.PeriodsStopTiming?.Contains(stoppedMyPeriodId.Value) == true
                        && offlineChanges.CreateOrUpdatePeriods?.ContainsKey(stoppedMyPeriodId.Value) == true)
                    {
                        // Dropping the pending update means the pending filter keeps the offline
                        // update for this period. The offline stop is still removed by that
                        // filter, because the pending set still lists it.
                        if (pendingChangeSet.CreateOrUpdatePeriods?.ContainsKey(stoppedMyPeriodId.Value) == true)
                        {
                            // Where and ToDictionary build a new dictionary that replaces the
                            // property, so the old dictionary object is left as it was.
                            pendingChangeSet.CreateOrUpdatePeriods = pendingChangeSet.CreateOrUpdatePeriods.Where(kv => kv.Key != stoppedMyPeriodId.Value).ToDictionary(kv => kv.Key, kv => kv.Value);
                        }
                    }
                }
            }
            // With no pending set there is nothing to compare against, and offlineChanges is left
            // unchanged.
            if (pendingChangeSet is object)
            {
                // Keeps only the offline entries the pending set does not already cover. A
                // dictionary entry survives if the pending dictionary is null, lacks the key, or
                // holds an unequal value. For example, offline items {A:x, B:y} against pending
                // {A:x, B:z} leave just {B:y}. Attribute values differ: a shared key survives only
                // when both values are Guids or both are strings and they differ. List entries
                // survive when the pending list does not contain them. Empty results go through
                // NullIfZeroCount.
                offlineChanges = new ChangeSet(
                    (offlineChanges.CreateOrUpdateAttributes ?? new Dictionary<Guid, Attribute>())
                    .Where(kv => pendingChangeSet.CreateOrUpdateAttributes == null
                        || !pendingChangeSet.CreateOrUpdateAttributes.TryGetValue(kv.Key, out var app)
                        || !app.Equals(kv.Value))
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateAttributeValues ?? new Dictionary<AttributeObjectCompositeKey, object>())
                    .Where(kv => !(pendingChangeSet.CreateOrUpdateAttributeValues is Dictionary<AttributeObjectCompositeKey, object> dict
                            && dict.TryGetValue(kv.Key, out var app))
                        || app is Guid idObj && kv.Value is Guid id && idObj != id
                        || app is string nameObj && kv.Value is string name && nameObj != name)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateEnumerationValues ?? new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>())
                    .Where(kv => pendingChangeSet.CreateOrUpdateEnumerationValues == null
                        || !pendingChangeSet.CreateOrUpdateEnumerationValues.TryGetValue(kv.Key, out var app)
                        || !app.Equals(kv.Value))
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateInterests ?? new Dictionary<Guid, ItemPersonCorrelation<Interest>>())
                    .Where(kv => pendingChangeSet.CreateOrUpdateInterests == null
                        || !pendingChangeSet.CreateOrUpdateInterests.TryGetValue(kv.Key, out var app)
                        || !app.Equals(kv.Value))
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateItems ?? new Dictionary<Guid, Item>())
                    .Where(kv => pendingChangeSet.CreateOrUpdateItems == null
                        || !pendingChangeSet.CreateOrUpdateItems.TryGetValue(kv.Key, out var app)
                        || !app.Equals(kv.Value))
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdatePeople ?? new Dictionary<Guid, Person>())
                    .Where(kv => pendingChangeSet.CreateOrUpdatePeople == null
                        || !pendingChangeSet.CreateOrUpdatePeople.TryGetValue(kv.Key, out var app)
                        || !app.Equals(kv.Value))
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdatePeriods ?? new Dictionary<Guid, ItemPersonCorrelation<Period>>())
                    .Where(kv => pendingChangeSet.CreateOrUpdatePeriods == null
                        || !pendingChangeSet.CreateOrUpdatePeriods.TryGetValue(kv.Key, out var app)
                        || !app.Equals(kv.Value))
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.DeleteAttributes ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.DeleteAttributes?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>())
                    .Where(key => pendingChangeSet.DeleteAttributeValues?.Contains(key) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteEnumerationValues ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.DeleteEnumerationValues?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteInterests ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.DeleteInterests?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteItems ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.DeleteItems?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeletePeople ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.DeletePeople?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeletePeriods ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.DeletePeriods?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.PeriodsStartTiming ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.PeriodsStartTiming?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.PeriodsStopTiming ?? Enumerable.Empty<Guid>())
                    .Where(id => pendingChangeSet.PeriodsStopTiming?.Contains(id) != true)
                    .ToList().NullIfZeroCount());
            }
            // Rebuilds rejectedChanges from the offline entries whose keys were in the previous
            // rejectedChanges. Start and stop timing are passed as null, so timing
            // requests never end up in this set.
            rejectedChanges = new ChangeSet(
                (offlineChanges.CreateOrUpdateAttributes ?? Enumerable.Empty<KeyValuePair<Guid, Attribute>>())
                .Where(kv => rejectedChanges.CreateOrUpdateAttributes?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.CreateOrUpdateAttributeValues ?? Enumerable.Empty<KeyValuePair<AttributeObjectCompositeKey, object>>())
                .Where(kv => rejectedChanges.CreateOrUpdateAttributeValues?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.CreateOrUpdateEnumerationValues ?? Enumerable.Empty<KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>>>())
                .Where(kv => rejectedChanges.CreateOrUpdateEnumerationValues?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.CreateOrUpdateInterests ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Interest>>>())
                .Where(kv => rejectedChanges.CreateOrUpdateInterests?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.CreateOrUpdateItems ?? Enumerable.Empty<KeyValuePair<Guid, Item>>())
                .Where(kv => rejectedChanges.CreateOrUpdateItems?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.CreateOrUpdatePeople ?? Enumerable.Empty<KeyValuePair<Guid, Person>>())
                .Where(kv => rejectedChanges.CreateOrUpdatePeople?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.CreateOrUpdatePeriods ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Period>>>())
                .Where(kv => rejectedChanges.CreateOrUpdatePeriods?.ContainsKey(kv.Key) == true)
                .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                (offlineChanges.DeleteAttributes ?? Enumerable.Empty<Guid>())
                .Where(id => rejectedChanges.DeleteAttributes?.Contains(id) == true)
                .ToList().NullIfZeroCount(),
                (offlineChanges.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>())
                .Where(key => rejectedChanges.DeleteAttributeValues?.Contains(key) == true)
                .ToList().NullIfZeroCount(),
                (offlineChanges.DeleteEnumerationValues ?? Enumerable.Empty<Guid>())
                .Where(id => rejectedChanges.DeleteEnumerationValues?.Contains(id) == true)
                .ToList().NullIfZeroCount(),
                (offlineChanges.DeleteInterests ?? Enumerable.Empty<Guid>())
                .Where(id => rejectedChanges.DeleteInterests?.Contains(id) == true)
                .ToList().NullIfZeroCount(),
                (offlineChanges.DeleteItems ?? Enumerable.Empty<Guid>())
                .Where(id => rejectedChanges.DeleteItems?.Contains(id) == true)
                .ToList().NullIfZeroCount(),
                (offlineChanges.DeletePeople ?? Enumerable.Empty<Guid>())
                .Where(id => rejectedChanges.DeletePeople?.Contains(id) == true)
                .ToList().NullIfZeroCount(),
                (offlineChanges.DeletePeriods ?? Enumerable.Empty<Guid>())
                .Where(id => rejectedChanges.DeletePeriods?.Contains(id) == true)
                .ToList().NullIfZeroCount(),
                null,
                null);
            // If no offline entry matched a previous rejection, offlineChanges is kept as it is
            // and the rebuild below is skipped.
            if (!rejectedChanges.IsEmpty)
            {
                // Removes every key now held in rejectedChanges, so earlier rejections are not
                // sent to the store again. Start and stop timing pass through unchanged, since the
                // rebuilt rejected set never holds them.
                offlineChanges = new ChangeSet(
                    (offlineChanges.CreateOrUpdateAttributes ?? Enumerable.Empty<KeyValuePair<Guid, Attribute>>())
                    .Where(kv => rejectedChanges.CreateOrUpdateAttributes?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateAttributeValues ?? Enumerable.Empty<KeyValuePair<AttributeObjectCompositeKey, object>>())
                    .Where(kv => rejectedChanges.CreateOrUpdateAttributeValues?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateEnumerationValues ?? Enumerable.Empty<KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>>>())
                    .Where(kv => rejectedChanges.CreateOrUpdateEnumerationValues?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateInterests ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Interest>>>())
                    .Where(kv => rejectedChanges.CreateOrUpdateInterests?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdateItems ?? Enumerable.Empty<KeyValuePair<Guid, Item>>())
                    .Where(kv => rejectedChanges.CreateOrUpdateItems?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdatePeople ?? Enumerable.Empty<KeyValuePair<Guid, Person>>())
                    .Where(kv => rejectedChanges.CreateOrUpdatePeople?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.CreateOrUpdatePeriods ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Period>>>())
                    .Where(kv => rejectedChanges.CreateOrUpdatePeriods?.ContainsKey(kv.Key) != true)
                    .ToDictionary(kv => kv.Key, kv => kv.Value).NullIfZeroCount(),
                    (offlineChanges.DeleteAttributes ?? Enumerable.Empty<Guid>())
                    .Where(id => rejectedChanges.DeleteAttributes?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>())
                    .Where(key => rejectedChanges.DeleteAttributeValues?.Contains(key) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteEnumerationValues ?? Enumerable.Empty<Guid>())
                    .Where(id => rejectedChanges.DeleteEnumerationValues?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteInterests ?? Enumerable.Empty<Guid>())
                    .Where(id => rejectedChanges.DeleteInterests?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeleteItems ?? Enumerable.Empty<Guid>())
                    .Where(id => rejectedChanges.DeleteItems?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeletePeople ?? Enumerable.Empty<Guid>())
                    .Where(id => rejectedChanges.DeletePeople?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    (offlineChanges.DeletePeriods ?? Enumerable.Empty<Guid>())
                    .Where(id => rejectedChanges.DeletePeriods?.Contains(id) != true)
                    .ToList().NullIfZeroCount(),
                    offlineChanges.PeriodsStartTiming,
                    offlineChanges.PeriodsStopTiming);
            }
            // Keeps the rejections carried over from before, because rejectedChanges is
            // overwritten on the next statement.
            var serverRejectedChanges = rejectedChanges;
            // The store applies what it can of offlineChanges and returns the changes it could not
            // apply. Each change set is wrapped as a PairedClientInitiatedChangeSet around a
            // PersonInitiatedChangeSet. The returned set is merged with the earlier rejections, so
            // both kinds end up in rejectedChanges.
            rejectedChanges = ChangeSet.Merge(
                serverRejectedChanges,
                await dataStore.ApplyAllPossibleAndGetImpossibleChangesAsync(
                    offlineChanges,
                    cs => new PairedClientInitiatedChangeSet(new PersonInitiatedChangeSet(cs, null), null),
                    false).ConfigureAwait(false));
            // Reloads the snapshot after applying, so frame reflects the changes that were just
            // written.
            frame = await dataStore.IndexedSnapshotAsync().ConfigureAwait(false);
        }
    }
}
