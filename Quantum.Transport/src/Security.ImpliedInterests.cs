/*
 * Checks privileges on change sets and adds implied changes to them before they are applied.
 * AssertAnyAsync throws ChangeSetRejectedException when it finds an offending key/value pair.
 * AssimilateImplicitChangesAsync adds interests the acting person implicitly gains on items they
 * create or update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Nito.AsyncEx.Synchronous;
using Quantum.Entities;

namespace Quantum.Transport
{
    public static partial class Security
    {
        public static async Task AssertAnyAsync<TKey, TValue>(IEnumerable<KeyValuePair<TKey, TValue>> sequence, Func<KeyValuePair<TKey, TValue>, Task<bool>> predicate, ChangeSet changesToBeApplied, Transactor transactor, string message) where TKey : IEquatable<TKey>
        {
            KeyValuePair<TKey, TValue> kv;
            if (sequence != null)
            {
                if (predicate == null)
                {
                    // Without a predicate the first element counts as offending; an empty sequence
                    // yields the default pair, which passes.
                    kv = sequence.FirstOrDefault();
                }
                else
                {
                    kv = default(KeyValuePair<TKey, TValue>);

                    foreach (KeyValuePair<TKey, TValue> pair in sequence)
                    {
                        if (await predicate(pair).ConfigureAwait(false))
                        {
                            kv = pair;

                            break;
                        }
                    }
                }

                // A found pair only rejects when its key differs from default(TKey), so a
                // Guid.Empty key, like no match, returns quietly.
                if (!EqualityComparer<TKey>.Default.Equals(kv.Key, default(TKey)))
                {
                    throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.InsufficientPrivileges, message, kv.Key, kv.Value);
                }
            }
        }

        public static async Task<ChangeSet> AssimilateImplicitChangesAsync(ChangeSet changesToBeApplied, ISecurityPersonInfoProvider pip, ISecuritySettingsProvider ssp)
        {
            // Implied interests apply only to non-admins when members may create items but not
            // read all items; otherwise the input is returned unchanged.
            if ((changesToBeApplied.CreateOrUpdateItems?.Any()).GetValueOrDefault() && !pip.IsAdmin && !ssp.MembersCanReadAllItems && ssp.MembersCanCreateItems)
            {
                Frame frame = await pip.SnapshotAsync().ConfigureAwait(false);
                HashSet<Guid> superviseeIds = await pip.GetSuperviseesAsync().ConfigureAwait(false);
                // Items whose creator is one of the person's supervisees are skipped; items
                // already given an explicit interest in this change set are removed next.
                HashSet<Guid> itemIds = new HashSet<Guid>(changesToBeApplied.CreateOrUpdateItems.Where(kv => !superviseeIds.Contains(kv.Value.CreatorId)).Select(kv => kv.Key));

                if ((changesToBeApplied.CreateOrUpdateInterests?.Any()).GetValueOrDefault())
                {
                    itemIds.ExceptWith(changesToBeApplied.CreateOrUpdateInterests.Select(kv => kv.Value.ItemId));
                }

                // Each remaining item gets a fresh Guid key and an interest stamped with the
                // snapshot's time, actor and person.
                ChangeSet changesThatAreImplied = new ChangeSet(null, null, null, itemIds.ToDictionary(id => Guid.NewGuid(), id => new ItemPersonCorrelation<Interest>(frame.SnapshottedAt, id, frame.ActorId, frame.PersonId, new Interest(Interest.Types.ExpressedPassionately))), null, null, null, null, null, null, null, null, null, null, null, null);

                if (!changesThatAreImplied.IsEmpty)
                {
                    changesToBeApplied = ChangeSet.Merge(changesToBeApplied, changesThatAreImplied);
                }
            }

            return changesToBeApplied;
        }
    }
}
