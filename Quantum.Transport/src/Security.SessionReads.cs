/*
 * Answers a session's read questions against a frame that arrives asynchronously, with every
 * method awaiting the shared frame task first. The key-set methods copy the Attributes, Items or
 * Interests keys into new sets. The lookup methods turn a key into a key/correlation pair. The
 * CanRead/CanWrite checks then judge such a pair against the awaited assignedItemIds, supervisees,
 * manageableItemIds or superviseesAndSelf sets.
 */
using Quantum.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Transport
{
    public static partial class Security
    {
        private sealed partial class Session
        {
            public async Task<HashSet<Guid>> GetKnownAttributesAsync()
            {
                // A new set is built on each call, so callers may change it without touching the
                // frame's dictionary.
                return new HashSet<Guid>((await frame.Task.ConfigureAwait(false)).Attributes.Keys);
            }

            public async Task<HashSet<Guid>> GetKnownItemsAsync()
            {
                return new HashSet<Guid>((await frame.Task.ConfigureAwait(false)).Items.Keys);
            }

            public async Task<HashSet<Guid>> GetKnownInterestsAsync()
            {
                return new HashSet<Guid>((await frame.Task.ConfigureAwait(false)).Interests.Keys);
            }

            public async Task<KeyValuePair<Guid, ItemPersonCorrelation<Interest>>> GetInterestAsync(Guid key)
            {
                // The local shadows the field, so this.frame is needed to reach the task.
                var frame = await this.frame.Task.ConfigureAwait(false);
                if (frame.Interests.TryGetValue(key, out var result))
                {
                    return new KeyValuePair<Guid, ItemPersonCorrelation<Interest>>(key, result);
                }
                else
                {
                    // A miss yields Guid.Empty with a null correlation. An entry stored under
                    // Guid.Empty is reported the same way.
                    return new KeyValuePair<Guid, ItemPersonCorrelation<Interest>>(Guid.Empty, null);
                }
            }

            public async Task<KeyValuePair<Guid, ItemPersonCorrelation<Period>>> GetPeriodAsync(Guid key)
            {
                var frame = await this.frame.Task.ConfigureAwait(false);
                if (frame.Periods.TryGetValue(key, out var result))
                {
                    return new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(key, result);
                }
                else
                {
                    return new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(Guid.Empty, null);
                }
            }

            /// <summary>
            /// Does the same Periods lookup as GetPeriodAsync.
            /// </summary>
            public async Task<KeyValuePair<Guid, ItemPersonCorrelation<Period>>> FindPeriodAsync(Guid key)
            {
                var frame = await this.frame.Task.ConfigureAwait(false);
                if (frame.Periods.TryGetValue(key, out var result))
                {
                    return new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(key, result);
                }
                else
                {
                    return new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(Guid.Empty, null);
                }
            }

            public async Task<bool> CanReadInterestAsync(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> i)
            {
                // The empty-key test runs first, so a miss's null Value is never dereferenced.
                // Access is granted for the caller's own interest on an assigned item, or for a
                // supervisee's interest on a manageable item.
                return (i.Key != Guid.Empty) && (
                    ((i.Value.PersonId == my.pip.PersonId) && ((await assignedItemIds.Task.ConfigureAwait(false)).Contains(i.Value.ItemId)))
                    || ((await supervisees.Task.ConfigureAwait(false)).Contains(i.Value.PersonId) && (await manageableItemIds.Task.ConfigureAwait(false)).Contains(i.Value.ItemId)));
            }

            public async Task<bool> CanReadPeriodAsync(KeyValuePair<Guid, ItemPersonCorrelation<Period>> p)
            {
                // Only the person is checked (caller or supervisee), not the item.
                return (p.Key != Guid.Empty) && (await superviseesAndSelf.Task.ConfigureAwait(false)).Contains(p.Value.PersonId);
            }

            public async Task<bool> CanWritePeriodAsync(KeyValuePair<Guid, ItemPersonCorrelation<Period>> p)
            {
                // Stricter than CanReadPeriodAsync: a supervisee's period on an item the caller
                // cannot manage is readable but not writable.
                return (p.Key != Guid.Empty) && (
                    ((p.Value.PersonId == my.pip.PersonId) && ((await assignedItemIds.Task.ConfigureAwait(false)).Contains(p.Value.ItemId)))
                    || ((await supervisees.Task.ConfigureAwait(false)).Contains(p.Value.PersonId) && (await manageableItemIds.Task.ConfigureAwait(false)).Contains(p.Value.ItemId)));
            }
        }
    }
}
