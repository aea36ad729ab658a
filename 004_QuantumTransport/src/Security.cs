using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Validates change sets against the current person's assignments and ensures new items stay
    /// visible to whoever creates them.
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// Each item in the security frame gets a correlation to the current person with an empty
        /// Interest, so the creator can see it. The ssp argument is not read here.
        /// </summary>
        public static async Task<ChangeSet> GuaranteeVisibilityOfCreatedItemsAsync(ChangeSet changesToBeApplied, ISecuritySettingsProvider ssp, ISecurityPersonInfoProvider pip)
        {
            ChangeSet c = changesToBeApplied;
            // Without a security frame the change set is returned unchanged.
            if (c.Frames?.ForSecurity() != null)
            {
                ItemPersonCorrelation<Interest> MakeItemPersonCorrelation(Guid id)
                {
                    return new ItemPersonCorrelation<Interest>(id, pip.PersonId, new Interest(null, null, null));
                }
                c = c.AddItemPersonCorrelations(c.Frames.ForSecurity().Items.Keys.Select(MakeItemPersonCorrelation));
            }
            return c;
        }

        /// <summary>
        /// Throws ChangeSetRejectedException at the first category holding a flagged entry.
        /// Categories are checked in the order written, so earlier ones decide which message is
        /// reported.
        /// </summary>
        public static async Task VerifyChangesToBeAppliedAsync(ChangeSet changesToBeApplied, Transactor transactor, ISecuritySettingsProvider ssp, ISecurityPersonInfoProvider pip)
        {
            bool IsMe(Guid id) => id == pip.PersonId;
            // Each AsyncLazy fetches its source at most once per call, and only if some check
            // awaits it. Change sets that skip a category never hit that provider.
            AsyncLazy<IndexedFrame> frame = new AsyncLazy<IndexedFrame>(() => pip.IndexedSnapshotAsync());
            AsyncLazy<HashSet<Guid>> supervisees = new AsyncLazy<HashSet<Guid>>(() => pip.GetSuperviseesAsync());

            async Task<HashSet<Guid>> GetSuperviseesAndSelf()
            {
                // A null supervisee set falls back to just the current person, so the result
                // always contains the caller.
                return new HashSet<Guid>((await supervisees.Task.ConfigureAwait(false))?.Concat(new[] { pip.PersonId }) ?? new[] { pip.PersonId });
            }

            async Task<HashSet<Guid>> GetFrameInterestIds()
            {
                return new HashSet<Guid>((await frame.Task.ConfigureAwait(false))?.Interests.Keys);
            }

            AsyncLazy<HashSet<Guid>> frameInterestIds = new AsyncLazy<HashSet<Guid>>(GetFrameInterestIds);
            AsyncLazy<HashSet<Guid>> frameAttributeIds = new AsyncLazy<HashSet<Guid>>(async () => new HashSet<Guid>((await frame.Task.ConfigureAwait(false))?.Attributes.Keys));
            AsyncLazy<HashSet<Guid>> frameItemIds = new AsyncLazy<HashSet<Guid>>(async () => new HashSet<Guid>((await frame.Task.ConfigureAwait(false))?.Items.Keys));
            AsyncLazy<HashSet<Guid>> manageableItemIds = new AsyncLazy<HashSet<Guid>>(async () =>
            {
                // Keeps only ids present both in the snapshot's interests and in the manageable
                // ids.
                return new HashSet<Guid>(
                    (await GetFrameInterestIds().ConfigureAwait(false))?
                        .Intersect((await pip.GetManageableItemIds().ConfigureAwait(false))?.ToArray()));
            });
            AsyncLazy<HashSet<Guid>> superviseesAndSelf = new AsyncLazy<HashSet<Guid>>(GetSuperviseesAndSelf);
            AsyncLazy<HashSet<Guid>> assignedItemIds = new AsyncLazy<HashSet<Guid>>(async () => new HashSet<Guid>(await pip.GetAssignedItemIds().ConfigureAwait(false)));
            Task<bool> SynonymInManageableItems(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> i)
            {
                return manageableItemIds.Task.ContinueWith(t => t.Result.Contains(i.Key));
            }

            Task<bool> SynonymInMyInterests(KeyValuePair<Guid, Item> item)
            {
                return frameInterestIds.Task.ContinueWith(t => t.Result.Contains(item.Key));
            }

            async Task<bool> SynonymInFrameAttributes(KeyValuePair<Guid, Quantum.Entities.Attribute> a)
            {
                HashSet<Guid> ids = await frameAttributeIds.Task.ConfigureAwait(false);
                return ids.Contains(a.Key);
            }

            // Returns Guid.Empty when the id is not among the assigned items. Otherwise it returns
            // the first person from supervisees-and-self whose interest lookup holds the id.
            async Task<Guid> GetAssignedTo(Guid i)
            {
                HashSet<Guid> ids = await assignedItemIds.Task.ConfigureAwait(false);
                if (ids == null || !ids.Contains(i))
                {
                    return Guid.Empty;
                }
                // OrderByDescending on a bool puts true first, so the current person is tried
                // before any supervisee.
                foreach (Guid s in (await superviseesAndSelf.Task.ConfigureAwait(false))?.OrderByDescending(x => x == pip.PersonId))
                {
                    var interestSet = await pip.GetInterestsAsync().ConfigureAwait(false);
                    // A null interest set counts as a match, so the first person tried is
                    // returned.
                    if (interestSet == null || interestSet.ContainsKey(i))
                    {
                        return s;
                    }
                }

                return Guid.Empty;
            }

            Task<Guid[]> GetActiveInterestsFor(Guid s)
            {
                // Activity is judged against local DateTime.Now at the time the interests arrive.
                return pip.GetInterestsAsync().ContinueWith(t => t.Result.Where(x => x.Value.IsActive(DateTime.Now)).Select(x => x.Key).ToArray())
;
            }

            Task<bool> SynonymInFrameItems(KeyValuePair<Guid, Item> i)
            {
                return frameItemIds.Task.ContinueWith(t => t.Result.Contains(i.Key));
            }

            Task<Guid> AssertAssignedToMe(Guid i)
            {
                // Resolves to the current person's id when the item is assigned, else Guid.Empty.
                return assignedItemIds.Task.ContinueWith(t => t.Result.Contains(i) ? pip.PersonId : Guid.Empty);
            }

            Task AssertNoneAssigned(IEnumerable<Guid> ids)
            {
                return Task.WhenAll(ids.Select(AssertNotAssigned));
            }

            // Rejects an id resolved to someone other than the current person. Guid.Empty and the
            // caller both pass.
            async Task AssertNotAssigned(Guid id)
            {
                Guid g = await GetAssignedTo(id).ConfigureAwait(false);
                if (g != Guid.Empty && g != pip.PersonId)
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, "This [Item, Unnamed, or Attribute] is currently assigned to another user (even if that user happens to be you."
                        , id, g);
                }
            }

            ChangeSet c = changesToBeApplied;

            // A null setting is treated as false, so the checks run unless the setting is
            // explicitly true.
            if (!ssp.AllowEveryoneToSeeEverything ?? true)
            {

                Task<bool> SynonymInAssignedItems(KeyValuePair<Guid, Quantum.Entities.Attribute> a)
                {
                    return assignedItemIds.Task.ContinueWith(t => t.Result.Contains(a.Key));
                }

                async Task<KeyValuePair<AttributeObjectCompositeKey, object>> MakeUpSynonymMapping(AttributeObjectCompositeKey d)
                {
                    return new KeyValuePair<AttributeObjectCompositeKey, object>(d, await GetAssignedTo(d.Id).ConfigureAwait(false));
                }

                async Task<bool> SynonymHasCorrectUri(KeyValuePair<AttributeObjectCompositeKey, object> av)
                {
                    HashSet<Guid> set = await assignedItemIds.Task.ConfigureAwait(false);
                    // Both the resolved person (null read as Guid.Empty) and the correlated id
                    // must be in the assigned set for the entry to be flagged.
                    return set.Contains((Guid?)av.Value ?? Guid.Empty) && set.Contains(av.Key.Id);
                }
                if (c.Frames?.ForSecurity() != null)
                {
                    if (c.Frames.ForSecurity().Interests?.Any() == true)
                    {
                        Task<bool> AllowInterestPairs(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> p)
                        {
                            // Entries for the current person are always flagged, and so always
                            // rejected.
                            if (IsMe(p.Value.PersonId))
                            {
                                return Task.FromResult(true);
                            }
                            // Entries for others are flagged only when their key is not among the
                            // snapshot's interests.
                            return frameInterestIds.Task.ContinueWith(t => !t.Result.Contains(p.Key));
                        }
                        await AssertNoneAsync(changesToBeApplied, transactor, c.Frames.ForSecurity().Interests, AllowInterestPairs, "Not allowed to include interest invitations for other users as items.").ConfigureAwait(false);
                    }
                    if (c.Frames.ForSecurity().Items?.Any() == true)
                    {
                        // Reads the snapshot through Result, which waits for it to load. Only
                        // items absent from the snapshot, meaning newly created ones, go through
                        // the assignment check.
                        await AssertNoneAssigned(c.Frames.ForSecurity().Items.Where(kv => !frame.Task.Result.Items.ContainsKey(kv.Key)).Select(kv => kv.Key)).ConfigureAwait(false);
                    }
                }

                if (c.RemovedItemPersonCorrelations?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedItemPersonCorrelations, SynonymInManageableItems, "Not allowed to remove interest invitations for other users.").ConfigureAwait(false);
                }
                if (c.ItemPersonCorrelations?.Any() == true)
                {
                    // An entry is flagged when it belongs to the current person or its key is a
                    // manageable item.
                    await AssertNoneAsync(changesToBeApplied, transactor, c.ItemPersonCorrelations, p => IsMe(p.Value.PersonId) ? Task.FromResult(true) : SynonymInManageableItems(p), "Not allowed to invite interest other users as items.").ConfigureAwait(false);
                }
                if (c.RemovedAttributeObjectCorrelations?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedAttributeObjectCorrelations, SynonymHasCorrectUri, "You cannot remove an attribute unless you can guarantee the 'correct' supervisor is also removing the attribute at that point in time.").ConfigureAwait(false);
                }
                if (c.AttributeObjectCorrelations?.Any() == true)
                {
                    // Resolves every key first so the predicate can look up by key. ToDictionary
                    // throws ArgumentException if two entries share a key.
                    Dictionary<AttributeObjectCompositeKey, object> whom = (await Task.WhenAll(c.AttributeObjectCorrelations.Select(MakeUpSynonymMapping)).ConfigureAwait(false)).ToDictionary(x => x.Key, x => x.Value);
                    await AssertNoneAsync(changesToBeApplied, transactor, c.AttributeObjectCorrelations, us => SynonymHasCorrectUri(new KeyValuePair<AttributeObjectCompositeKey, object>(us.Key, whom[us.Key])), "You cannot correlate an attribute to an Item|Unnamed rel:Synonym unless both are currently assigned to the same supervisee (even if that supervisee is someone is yourself).").ConfigureAwait(false);
                }
                if (c.RemovedAttributeIds?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedAttributeIds, p => assignedItemIds.Task.ContinueWith(t => t.Result.Contains(p.Key)), "You cannot remove an attribute that relates to an item assigned to me.").ConfigureAwait(false);
                }
                if (c.RemovedItemIds?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedItemIds, IsAssignedToMe, "You cannot remove an item that is currently assigned to me.").ConfigureAwait(false);
                }
                if (c.RemovedPeriodPersonCorrelations?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedPeriodPersonCorrelations, SynonymInAssignedItems, "You cannot remove the living on this item plan for another supervisee.").ConfigureAwait(false);
                }
                if (c.RemovedSchematicIds?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedSchematicIds, SynonymInAssignedItems, "You cannot remove schematics for assigned items unless you are the one that constructed them.").ConfigureAwait(false);
                }
                if (c.RemovedPeriodIds?.Any() == true)
                {
                    // Flags period ids not present in the snapshot.
                    await AssertNoneAsync(changesToBeApplied, transactor, c.RemovedPeriodIds, key => frame.Task.ContinueWith(t => t.Result.Periods.ContainsKey(key.Key) == false), "That Period did not exist in the DataStorage based on the currently known, if the net result desires it to, then we will forget you actually told us to.").ConfigureAwait(false);
                }
                if (c.PeriodPersonCorrelations?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.PeriodPersonCorrelations, p => IsAssignedToMe(p.Key), "You cannot manage the living periods of non-assigned items.").ConfigureAwait(false);
                }
                if (c.Frames?.ForSecurity()?.Periods?.Any() == true)
                {
                    // Periods owned by the current person are always flagged. Others are flagged
                    // when assigned to the current person.
                    await AssertNoneAsync(changesToBeApplied, transactor, c.Frames.ForSecurity().Periods, p => IsMe(p.Value.PersonId) ? Task.FromResult(true) : IsAssignedToMe(p.Key), "You cannot manage the planned periods of items that are not also assigned to me.").ConfigureAwait(false);
                }
                if (c.Frames?.ForSecurity()?.Attributes?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.Frames.ForSecurity().Attributes, SynonymInAssignedItems, "You cannot manage the attributes of non-assigned items.").ConfigureAwait(false);
                }
                if (c.Frames?.ForSecurity()?.Schematics?.Any() == true)
                {
                    await AssertNoneAsync(changesToBeApplied, transactor, c.Frames.ForSecurity().Schematics, s => IsMe(s.Value.PersonId) ? Task.FromResult(true) : IsAssignedToMe(s.Key), "You cannot modify schematics that are assigned to other users (even if those users are you supervisees!).").ConfigureAwait(false);
                }
            }
            // True when the id is among the current person's assigned items. As a predicate this
            // makes such entries the rejected ones.
            async Task<bool> IsAssignedToMe(Guid id)
            {
                return await AssertAssignedToMe(id).ConfigureAwait(false) == pip.PersonId;
            }
        }

        static void AssertNone<T>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<T> sequence, string message) where T : IEquatable<T>
        {
            AssertNone(changesToBeApplied, transactor, sequence, null, message);
        }

        /// <summary>
        /// Rejects the first element matching predicate. With a null predicate, any first element
        /// rejects. A null or empty sequence never throws.
        /// </summary>
        static void AssertNone<T>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<T> sequence, Func<T, bool> predicate, string message) where T : IEquatable<T>
        {
            if (sequence != null)
            {
                T dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else
                {
                    dude = sequence.FirstOrDefault(predicate);
                }
                // A matching element equal to default(T) cannot be told apart from no match and
                // does not throw.
                if (!EqualityComparer<T>.Default.Equals(dude, default(T)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude, null);
                }
            }
        }

        /// <summary>
        /// Async form of the rule above. All predicates run together and are awaited before the
        /// first flagged element is picked.
        /// </summary>
        static async Task AssertNoneAsync<T>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<T> sequence, Func<T, Task<bool>> predicate, string message) where T : IEquatable<T>
        {
            if (sequence != null)
            {
                T dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else if (sequence.Any())
                {
                    bool[] flags = await Task.WhenAll(from i in sequence
                                                      let t = predicate(i)
                                                      select t).ConfigureAwait(false);
                    // flags is matched to elements by position, so the sequence must enumerate
                    // again in the same order and with the same count. A second enumeration
                    // yielding more elements would index past the array.
                    dude = sequence.Where((s, i) => flags[i]).FirstOrDefault();
                }
                if (!EqualityComparer<T>.Default.Equals(dude, default(T)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude, null);
                }
            }
        }

        static void AssertNone<TKey, TValue>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<KeyValuePair<TKey, TValue>> sequence, string message) where TKey : IEquatable<TKey>
        {
            AssertNone(changesToBeApplied, transactor, sequence, null, message);
        }

        /// <summary>
        /// Same rule for key/value pairs, except the pair is judged by its key alone. A flagged
        /// pair whose key is default(TKey), such as Guid.Empty, does not throw.
        /// </summary>
        static void AssertNone<TKey, TValue>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<KeyValuePair<TKey, TValue>> sequence, Func<KeyValuePair<TKey, TValue>, bool> predicate, string message) where TKey : IEquatable<TKey>
        {
            if (sequence != null)
            {
                KeyValuePair<TKey, TValue> dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else
                {
                    dude = sequence.FirstOrDefault(predicate);
                }
                // The key is the rejected id and the value travels with it in the exception.
                if (!EqualityComparer<TKey>.Default.Equals(dude.Key, default(TKey)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude.Key, dude.Value);
                }
            }
        }

        /// <summary>
        /// Pair form of the async check. Predicates run concurrently, and the sequence is
        /// enumerated once for Any, once for the predicates and once for the pick.
        /// </summary>
        static async Task AssertNoneAsync<TKey, TValue>(ChangeSet changesToBeApplied, Transactor transactor, IEnumerable<KeyValuePair<TKey, TValue>> sequence, Func<KeyValuePair<TKey, TValue>, Task<bool>> predicate, string message) where TKey : IEquatable<TKey>
        {
            if (sequence != null)
            {
                KeyValuePair<TKey, TValue> dude = default;
                if (predicate == null)
                {
                    dude = sequence.FirstOrDefault();
                }
                else if (sequence.Any())
                {
                    bool[] flags = await Task.WhenAll(from i in sequence
                                                      select predicate(i)).ConfigureAwait(false);
                    // Relies on the same stable enumeration order as the single-value form, so
                    // flags line up with the pairs.
                    dude = sequence.Where((s, i) => flags[i]).FirstOrDefault();

                }
                if (!EqualityComparer<TKey>.Default.Equals(dude.Key, default(TKey)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.SecurityViolationRightNow, message, dude.Key, dude.Value);
                }
            }
        }
    }
}
