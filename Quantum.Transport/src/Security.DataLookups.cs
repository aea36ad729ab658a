/*
 * Extension helpers on ApplicationData that answer the per-record lookups behind security checks.
 * Each one first awaits a task held on the data object, such as the indexed frame, the supervisee
 * list, the combined supervisees-and-self set or the manageable item ids. Keyed lookups that find
 * nothing return a pair with an empty key and a null value. The two HasManageableUpdate overloads
 * read that empty key in opposite ways.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;

namespace Quantum.Transport
{
    public static partial class Security
    {
        static async Task<bool> HasEntitlement(this ApplicationData data, KeyValuePair<Guid, Item> item)
        {
            IReadOnlyDictionary<Guid, ItemPersonCorrelation<Interest>> interests = data.my.changesToBeApplied.CreateOrUpdateInterests;

            // If the pending interest dictionary is null, AnyAsync is never called and a completed
            // false is awaited instead.
            return await (interests?.AnyAsync(kv => Task.FromResult(kv.Value.ItemId == item.Key)) ?? Task.FromResult(false)).ConfigureAwait(false);
        }

        static async Task<KeyValuePair<Guid, bool>> ItemIdWithOwnNewInterest(this ApplicationData data, KeyValuePair<Guid, ItemPersonCorrelation<Interest>> kv)
        {
            Guid itemId = kv.Value.ItemId;
            // This flag is true only when the interest belongs to the current person and its id is
            // not among the frame's existing interest ids.
            bool isOwnNew = kv.Value.PersonId == data.my.pip.PersonId &&
                !(await data.frameInterestIds.Task.ConfigureAwait(false)).Contains(kv.Key);

            return new KeyValuePair<Guid, bool>(itemId, isOwnNew);
        }

        static async Task<Guid> interestIdToItemId(this ApplicationData data, Guid i)
        {
            IndexedFrame frame = await data.frame.Task.ConfigureAwait(false);
            return frame.Interests[i].ItemId;
        }

        static async Task<Guid> IndexedInterestIdToItemId(this ApplicationData data, Guid i)
        {
            IndexedFrame frame = await data.frame.Task.ConfigureAwait(false);
            return frame.Interests[i].ItemId;
        }

        static async Task<HashSet<Guid>> GetSuperviseesAndSelf(this ApplicationData data)
        {
            // The supervisees are copied into a new set, so adding the caller's own id leaves the
            // awaited collection untouched. Adding it again does nothing if it is already there.
            HashSet<Guid> superviseesAndSelf = new HashSet<Guid>(await data.supervisees.Task.ConfigureAwait(false));
            superviseesAndSelf.Add(data.my.pip.PersonId);

            return superviseesAndSelf;
        }

        static async Task<bool> HasManageableUpdate(this ApplicationData data, KeyValuePair<Guid, ItemPersonCorrelation<Interest>> interest)
        {
            // An empty key, as IndexedInterest returns for a missing id, gives false. A found
            // interest gives true only when its person is outside supervisees-and-self.
            return interest.Key != Guid.Empty && !(await data.superviseesAndSelf.Task.ConfigureAwait(false)).Contains(interest.Value.PersonId);
        }

        static async Task<bool> HasManageableUpdate(this ApplicationData data, KeyValuePair<AttributeObjectCompositeKey, object> av)
        {
            // Unlike the interest overload, an empty key gives true here, which is what
            // IndexedAttribute returns for a missing attribute.
            return av.Key == AttributeObjectCompositeKey.Empty || !(await data.manageableItemIds.Task.ConfigureAwait(false)).Contains(av.Key.ObjectId);
        }

        static async Task<KeyValuePair<AttributeObjectCompositeKey, object>> IndexedAttribute(this ApplicationData data, AttributeObjectCompositeKey key)
        {
            IndexedFrame frame = await data.frame.Task.ConfigureAwait(false);
            object value;
            return frame.AttributeValues.TryGetValue(key, out value) ? new KeyValuePair<AttributeObjectCompositeKey, object>(key, value) : new KeyValuePair<AttributeObjectCompositeKey, object>(AttributeObjectCompositeKey.Empty, (object)null);
        }

        static async Task<KeyValuePair<Guid, ItemPersonCorrelation<Period>>> IndexedPeriod(this ApplicationData data, Guid key)
        {
            IndexedFrame frame = await data.frame.Task.ConfigureAwait(false);
            ItemPersonCorrelation<Period> value;
            return frame.Periods.TryGetValue(key, out value) ? new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(key, value) : new KeyValuePair<Guid, ItemPersonCorrelation<Period>>(Guid.Empty, null);
        }

        static async Task<KeyValuePair<Guid, ItemPersonCorrelation<Interest>>> IndexedInterest(this ApplicationData data, Guid key)
        {
            IndexedFrame frame = await data.frame.Task.ConfigureAwait(false);
            ItemPersonCorrelation<Interest> value;
            return frame.Interests.TryGetValue(key, out value) ? new KeyValuePair<Guid, ItemPersonCorrelation<Interest>>(key, value) : new KeyValuePair<Guid, ItemPersonCorrelation<Interest>>(Guid.Empty, null);
        }

        static async Task<Guid[]> ManageableItems(this ApplicationData data, Guid s)
        {
            IndexedFrame transaction = await data.frame.Task.ConfigureAwait(false);
            // An unknown person id yields an empty array. Otherwise each of the person's interest
            // ids is mapped to its item id, and the results are combined through
            // Utilities.WhenAll.
            return transaction.InterestIdsByPersonId.TryGetValue(s, out var interestIds)
                ? await Utilities.WhenAll(interestIds.Select(data.IndexedInterestIdToItemId))
                : new Guid[] { };
        }
    }
}
