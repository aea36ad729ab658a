/*
 * Holds a set of checks on the scope that test a proposed item, person, interest, period or markup
 * change against state the scope already holds. That state is the frame, several id sets and the
 * caller's own person id. Each check awaits only the task-backed sets it reads, with
 * ConfigureAwait(false), and returns a bool without throwing its own errors. Because && and ||
 * short-circuit, later sets are awaited only when earlier terms leave the result open.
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
		private sealed partial class Scope
		{
			internal async Task<bool> CheckAddItemAsync(KeyValuePair<Guid, Item> item)
			{
				// True only for a key that is in neither the frame's item ids nor the manageable
				// ids; a key found in the frame ends the test before the manageable set is
				// awaited.
				return !( await frameItemIds.Task.ConfigureAwait(false)).Contains(item.Key) && !( await manageableItemIds.Task.ConfigureAwait(false)).Contains(item.Key);
			}

			internal async Task<bool> CheckChangeItemAsync(KeyValuePair<Guid, Item> item)
			{
				return ( await frameItemIds.Task.ConfigureAwait(false)).Contains(item.Key) && !( await manageableItemIds.Task.ConfigureAwait(false)).Contains(item.Key);
			}

			internal async Task<bool> CheckRemoveItemAsync(Guid itemId)
			{
				return !( await manageableItemIds.Task.ConfigureAwait(false)).Contains(itemId);
			}

			internal async Task<bool> CheckChangePersonNameAsync(KeyValuePair<Guid, Quantum.Entities.Person> person)
			{
				// False only when the person is the caller and the name equals the caller's name
				// in the frame, so edits to other people always yield true.
				return person.Key != my.pip.PersonId || person.Value.Name != ( await frame.Task.ConfigureAwait(false)).People[my.pip.PersonId].Name;
			}

			internal async Task<bool> CheckItemPiPersonAsync(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> interest)
			{
				return !( await superviseesAndSelf.Task.ConfigureAwait(false)).Contains(interest.Value.PersonId);
			}

			internal async Task<bool> CheckChangeItemPiAsync(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> interest)
			{
				// True in two cases: the caller's own interest on an item not assigned to them, or
				// a supervisee's interest on an item outside the manageable ids.
				return (interest.Value.PersonId == my.pip.PersonId && !( await assignedItemIds.Task.ConfigureAwait(false)).Contains(interest.Value.ItemId)) || (( await supervisees.Task.ConfigureAwait(false)).Contains(interest.Value.PersonId) && !( await manageableItemIds.Task.ConfigureAwait(false)).Contains(interest.Value.ItemId));
			}

			internal async Task<bool> CheckMarkupItemAsync(Guid interestId)
			{
				// Resolves the interest's person through the frame by interest id, then tests that
				// person against the supervisees.
				return !( await supervisees.Task.ConfigureAwait(false)).Contains(( await frame.Task.ConfigureAwait(false)).Interests[interestId].PersonId);
			}

			internal async Task<bool> CheckItemPiPersonAsync(KeyValuePair<Guid, ItemPersonCorrelation<Period>> period)
			{
				return !( await superviseesAndSelf.Task.ConfigureAwait(false)).Contains(period.Value.PersonId);
			}

			internal async Task<bool> CheckChangeItemPiAsync(KeyValuePair<Guid, ItemPersonCorrelation<Period>> period)
			{
				// Same rule as the interest overload, applied to a period's person and item.
				return (period.Value.PersonId == my.pip.PersonId && !( await assignedItemIds.Task.ConfigureAwait(false)).Contains(period.Value.ItemId)) || (( await supervisees.Task.ConfigureAwait(false)).Contains(period.Value.PersonId) && !( await manageableItemIds.Task.ConfigureAwait(false)).Contains(period.Value.ItemId));
			}
		}
	}
}
