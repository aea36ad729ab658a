/*
 * Holds the state gathered while a paired client session starts, and answers questions about how
 * that state's offline changes relate to the changes already pending. The person's transactor, the
 * offline and pending change sets and an indexed frame live in plain fields that the methods read.
 * One async method counts the distinct people who have client sessions in any team, always
 * including this scope's own person. Its predicates check ids and key–value entries against the
 * pending change set: whether an entry differs from a pending create or update, whether an id is
 * not yet queued for deletion or timing, and whether a key shows up in any pending create, update
 * or delete.
 */
namespace Quantum.Server
{
    using Nito.AsyncEx;
    using Quantum.Entities;
    using Quantum.Transport;
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class PairedClientTransactor : Transactor
    {
        /// <summary>
        /// Has no constructor, so its fields start at their defaults until a caller assigns them;
        /// set pt, pendingChangeSet and frame before calling the methods that read them.
        /// </summary>
        private sealed class SessionStartScope
        {
            /// <summary>
            /// Its PersonId is the identity used both for the active-person count and for deciding
            /// whether a period belongs to this person.
            /// </summary>
            public PersonTransactor pt;
            public Quantum.Entities.ChangeSet offlineChanges;
            /// <summary>
            /// Every predicate below reads this change set; the DiffersFrom and NotPending groups
            /// dereference it directly, so it must be non-null when they run, while the IsPending
            /// group treats a null set as empty.
            /// </summary>
            public PortableChangeSet pendingChangeSet;
            public IndexedFrame frame;
            public Quantum.Entities.ChangeSet rejectedChanges;
            public DateTime currentSync;
            public PortableChangeSet from;
            public ImmutableHashSet<Guid> enumeratedAttributeIds;

            /// <summary>
            /// With sessions for persons A, A and B across two teams and own person C, the set is
            /// {A, B, C} and the result is 3; if the own person were A it would be 2, and with no
            /// sessions at all it is 1.
            /// </summary>
            internal async Task<int> CountActivePeopleAsync()
            {
                // Awaits each team's transactor task and fetches that team's client-session
                // registrants, running the per-team lookups concurrently and collecting them
                // through WhenAll.
                var activePeople = await TeamTransactor
                    .ById
                    .Values
                    .Select(async tt2 =>
                    {
                        var tt = await tt2.Task.ConfigureAwait(false);
                        var ctrs = await tt
                            .GetRegistrantsAsync<ClientSessionTransactor>()
                            .ConfigureAwait(false);
                        return ctrs;
                    })
                    .WhenAll()
                    .ConfigureAwait(false);

                // Flattens the per-team session lists, then resolves each session's registrar
                // PersonTransactor concurrently to get its PersonId; one person with several
                // sessions yields repeated ids here.
                var cstrs = await activePeople.SelectMany(tr => tr)
                    .Select(async cst2 =>
                    {
                        var p = await cst2
                            .GetRegistrarAsync<PersonTransactor>()
                            .ConfigureAwait(false);
                        return p.PersonId;
                    })
                    .WhenAll().ConfigureAwait(false);

                // The HashSet removes those repeats, and adding the own person guarantees they are
                // counted even when they have no session of their own yet.
                var ac = new HashSet<Guid>(cstrs);
                ac.Add(pt.PersonId);
                return ac.Count;
            }

            /// <summary>
            /// Returns false when the period id is missing from the frame, not just when it belongs
            /// to someone else.
            /// </summary>
            internal bool IsOwnPeriod(Guid id)
            {
                return frame.Periods.TryGetValue(id, out var period)
                    && period.PersonId == pt.PersonId;
            }

            #region Offline changes that differ from the pending ones
            /// <summary>
            /// A missing pending collection or a missing key counts as a difference, so an entry
            /// that is not pending is always reported; otherwise the two values are compared with
            /// Equals.
            /// </summary>
            internal bool DiffersFromPendingAttribute(KeyValuePair<Guid, Quantum.Entities.Attribute> kv)
            {
                return pendingChangeSet.CreateOrUpdateAttributes == null
                    || !pendingChangeSet.CreateOrUpdateAttributes.TryGetValue(kv.Key, out var pending)
                    || !pending.Equals(kv.Value);
            }

            /// <summary>
            /// Unlike the other DiffersFrom checks, this one does not call Equals: only
            /// Guid-to-Guid and string-to-string pairs are compared, so two different numbers, or a
            /// Guid paired with a string, return false.
            /// </summary>
            internal bool DiffersFromPendingAttributeValue(KeyValuePair<AttributeObjectCompositeKey, object> kv)
            {
                if (pendingChangeSet.CreateOrUpdateAttributeValues == null
                    || !pendingChangeSet.CreateOrUpdateAttributeValues.TryGetValue(kv.Key, out var pending))
                    return true;

                // Falls through when the Guids are equal, or when either side is not a Guid, so
                // the string check and then the final false decide the result.
                if (pending is Guid pendingGuid && kv.Value is Guid guid && pendingGuid != guid)
                    return true;

                if (pending is string pendingText && kv.Value is string text)
                    return pendingText != text;

                return false;
            }

            internal bool DiffersFromPendingEnumerationValue(KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>> kv)
            {
                return pendingChangeSet.CreateOrUpdateEnumerationValues == null
                    || !pendingChangeSet.CreateOrUpdateEnumerationValues.TryGetValue(kv.Key, out var pending)
                    || !pending.Equals(kv.Value);
            }

            internal bool DiffersFromPendingInterest(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> kv)
            {
                return pendingChangeSet.CreateOrUpdateInterests == null
                    || !pendingChangeSet.CreateOrUpdateInterests.TryGetValue(kv.Key, out var pending)
                    || !pending.Equals(kv.Value);
            }

            internal bool DiffersFromPendingItem(KeyValuePair<Guid, Item> kv)
            {
                return pendingChangeSet.CreateOrUpdateItems == null
                    || !pendingChangeSet.CreateOrUpdateItems.TryGetValue(kv.Key, out var pending)
                    || !pending.Equals(kv.Value);
            }

            internal bool DiffersFromPendingPerson(KeyValuePair<Guid, Person> kv)
            {
                return pendingChangeSet.CreateOrUpdatePeople == null
                    || !pendingChangeSet.CreateOrUpdatePeople.TryGetValue(kv.Key, out var pending)
                    || !pending.Equals(kv.Value);
            }

            internal bool DiffersFromPendingPeriod(KeyValuePair<Guid, ItemPersonCorrelation<Period>> kv)
            {
                return pendingChangeSet.CreateOrUpdatePeriods == null
                    || !pendingChangeSet.CreateOrUpdatePeriods.TryGetValue(kv.Key, out var pending)
                    || !pending.Equals(kv.Value);
            }
            #endregion

            #region Offline changes not already pending as deletions or timings
            /// <summary>
            /// The null-conditional with "?? false" makes a missing deletion list mean "not
            /// pending", so the method returns true.
            /// </summary>
            internal bool NotPendingAttributeDeletion(Guid id)
            {
                return !(pendingChangeSet.DeleteAttributes?.Contains(id) ?? false);
            }

            internal bool NotPendingAttributeValueDeletion(AttributeObjectCompositeKey key)
            {
                return !(pendingChangeSet.DeleteAttributeValues?.Contains(key) ?? false);
            }

            internal bool NotPendingEnumerationValueDeletion(Guid id)
            {
                return !(pendingChangeSet.DeleteEnumerationValues?.Contains(id) ?? false);
            }

            internal bool NotPendingInterestDeletion(Guid id)
            {
                return !(pendingChangeSet.DeleteInterests?.Contains(id) ?? false);
            }

            internal bool NotPendingItemDeletion(Guid id)
            {
                return !(pendingChangeSet.DeleteItems?.Contains(id) ?? false);
            }

            internal bool NotPendingPersonDeletion(Guid id)
            {
                return !(pendingChangeSet.DeletePeople?.Contains(id) ?? false);
            }

            internal bool NotPendingPeriodDeletion(Guid id)
            {
                return !(pendingChangeSet.DeletePeriods?.Contains(id) ?? false);
            }

            /// <summary>
            /// Start and stop timings are kept in separate lists, so an id can be pending in one
            /// and not in the other.
            /// </summary>
            internal bool NotPendingPeriodStartTiming(Guid id)
            {
                return !(pendingChangeSet.PeriodsStartTiming?.Contains(id) ?? false);
            }

            internal bool NotPendingPeriodStopTiming(Guid id)
            {
                return !(pendingChangeSet.PeriodsStopTiming?.Contains(id) ?? false);
            }
            #endregion

            #region Entries touched by any pending change or deletion
            /// <summary>
            /// These key–value overloads pass only the key on, so the value in the pair plays no
            /// part in the result.
            /// </summary>
            internal bool IsPendingAttributeChange(KeyValuePair<Guid, Quantum.Entities.Attribute> kv)
            {
                return IsPendingAttributeChange(kv.Key);
            }

            internal bool IsPendingAttributeValueChange(KeyValuePair<AttributeObjectCompositeKey, object> kv)
            {
                return IsPendingAttributeValueChange(kv.Key);
            }

            internal bool IsPendingEnumerationValueChange(KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>> kv)
            {
                return IsPendingEnumerationValueChange(kv.Key);
            }

            internal bool IsPendingInterestChange(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> kv)
            {
                return IsPendingInterestChange(kv.Key);
            }

            internal bool IsPendingItemChange(KeyValuePair<Guid, Item> kv)
            {
                return IsPendingItemChange(kv.Key);
            }

            internal bool IsPendingPersonChange(KeyValuePair<Guid, Person> kv)
            {
                return IsPendingPersonChange(kv.Key);
            }

            /// <summary>
            /// This one repeats the period checks inline instead of calling a Guid overload, but it
            /// gives the same result: true if the key is in either the period create/update map or
            /// the period deletion list.
            /// </summary>
            internal bool IsPendingPeriodChange(KeyValuePair<Guid, ItemPersonCorrelation<Period>> kv)
            {
                return (pendingChangeSet?.CreateOrUpdatePeriods?.ContainsKey(kv.Key) ?? false)
                    || (pendingChangeSet?.DeletePeriods?.Contains(kv.Key) ?? false);
            }

            /// <summary>
            /// Every link is null-conditional, so a null pendingChangeSet or a null collection
            /// gives false rather than throwing.
            /// </summary>
            internal bool IsPendingAttributeChange(Guid id)
            {
                return (pendingChangeSet?.CreateOrUpdateAttributes?.ContainsKey(id) ?? false)
                    || (pendingChangeSet?.DeleteAttributes?.Contains(id) ?? false);
            }

            /// <summary>
            /// Composite keys are matched through the pending collections' own lookups, so the key
            /// type's equality decides a match.
            /// </summary>
            internal bool IsPendingAttributeValueChange(AttributeObjectCompositeKey id)
            {
                return (pendingChangeSet?.CreateOrUpdateAttributeValues?.ContainsKey(id) ?? false)
                    || (pendingChangeSet?.DeleteAttributeValues?.Contains(id) ?? false);
            }

            internal bool IsPendingEnumerationValueChange(Guid id)
            {
                return (pendingChangeSet?.CreateOrUpdateEnumerationValues?.ContainsKey(id) ?? false)
                    || (pendingChangeSet?.DeleteEnumerationValues?.Contains(id) ?? false);
            }

            internal bool IsPendingInterestChange(Guid id)
            {
                return (pendingChangeSet?.CreateOrUpdateInterests?.ContainsKey(id) ?? false)
                    || (pendingChangeSet?.DeleteInterests?.Contains(id) ?? false);
            }

            internal bool IsPendingItemChange(Guid id)
            {
                return (pendingChangeSet?.CreateOrUpdateItems?.ContainsKey(id) ?? false)
                    || (pendingChangeSet?.DeleteItems?.Contains(id) ?? false);
            }

            /// <summary>
            /// True when the person is being created or updated, or being deleted; an id found in
            /// both still gives true.
            /// </summary>
            internal bool IsPendingPersonChange(Guid id)
            {
                return (pendingChangeSet?.CreateOrUpdatePeople?.ContainsKey(id) ?? false)
                    || (pendingChangeSet?.DeletePeople?.Contains(id) ?? false);
            }
            #endregion
        }
    }
}
