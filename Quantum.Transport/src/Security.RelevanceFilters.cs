/*
 * Decides which interests, items, attributes and periods in a pending change set concern the
 * person making it, and rejects a change set when an entry matches a filter. The methods of at
 * await shared task sources (frame, supervisees, frameAttributeIds), so they finish only once
 * those tasks complete. InterestOfSuperviseeForItem and PeriodOutsideRange hold an item or date
 * bounds plus the at context, and their methods serve as async predicates. The IsFiltered
 * overloads walk a sequence with such a predicate and throw ChangeSetRejectedException for the
 * first flagged entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;

namespace Quantum.Transport {
	public static partial class Security {
		private sealed partial class at {
			/// <summary>
			/// Starts from the interest ids the frame links to the person, mapped through nj. When
			/// members may create items, it adds the keys of pending interests whose IsFiltered
			/// check returns true.
			/// </summary>
			internal async Task<HashSet<Guid>> DetermineInterestsRelevantToPerson() {
				var indexedFrame = await frame.Task.ConfigureAwait(false);
				var interestIdsRelatedToPerson = indexedFrame.InterestIdsByPersonId[my.pip.PersonId];
				var interestIdsRelatedToPersonArr = await Utilities.WhenAll(interestIdsRelatedToPerson.Select(nj)).ConfigureAwait(false);

				// The set collapses duplicate ids produced by the mapping.
				var interestIdsRelatedToPersonSet = new HashSet<Guid>(interestIdsRelatedToPersonArr);
				if (my.ssp.MembersCanCreateItems) {
					interestIdsRelatedToPersonSet.UnionWith(
						(await Utilities.WhenAll(my.changesToBeApplied.CreateOrUpdateInterests?.Select(async tr => new { interestId = tr.Key, isFiltered = await IsFiltered(my.transactor, my.message, tr).ConfigureAwait(false) })).ConfigureAwait(false))
							.Where(tr => tr.isFiltered)
							.Select(tr => tr.interestId));
				}
				return interestIdsRelatedToPersonSet;
			}

			/// <summary>
			/// Gathers item ids for every supervisee via nm. It adds the keys of pending items that
			/// pass no, and a null item collection contributes nothing because of the empty
			/// fallback.
			/// </summary>
			internal async Task<HashSet<Guid>> DetermineItemsRelevantToPerson() {
				var superviseeIds = await supervisees.Task.ConfigureAwait(false);
				var itemIdArrays = await Utilities.WhenAll(superviseeIds.Select(nm)).ConfigureAwait(false);
				var itemIds = itemIdArrays.SelectMany(set => set);
				var perspectivalItems = await (my.changesToBeApplied.CreateOrUpdateItems?.WhereAsync(no) ?? Task.FromResult(Enumerable.Empty<KeyValuePair<Guid, Item>>())).ConfigureAwait(false);
				var relevantItemIds = new HashSet<Guid>(itemIds.Coalesce(perspectivalItems.Select(item => item.Key)));
				return relevantItemIds;
			}

			/// <summary>
			/// True when the attribute's key is not among the frame's attribute ids.
			/// </summary>
			internal async Task<bool> IsAttributeOutsideFrame(KeyValuePair<Guid, Quantum.Entities.Attribute> attribute) {
				var attributeIds = await frameAttributeIds.Task.ConfigureAwait(false);
				return !attributeIds.Contains(attribute.Key);
			}
		}

		private sealed class InterestOfSuperviseeForItem {
			public KeyValuePair<Guid, Item> item;
			public at context;

			public InterestOfSuperviseeForItem() {
			}

			/// <summary>
			/// The item test runs first, so supervisees is awaited only for interests on this item.
			/// </summary>
			internal async Task<bool> IsMatch(KeyValuePair<Guid, ItemPersonCorrelation<Interest>> interest) {
				return interest.Value.ItemId == this.item.Key && (await this.context.supervisees.Task.ConfigureAwait(false)).Contains(interest.Value.PersonId);
			}
		}

		private sealed class PeriodOutsideRange {
			public DateTime lower;
			public DateTime upper;
			public at context;

			public PeriodOutsideRange() {
			}

			/// <summary>
			/// Periods of supervisees are never flagged. The comparisons are strict, so a period
			/// that only touches lower or upper at its edge still counts as inside.
			/// </summary>
			internal async Task<bool> IsOutsideRangeForNonSupervisee(KeyValuePair<Guid, ItemPersonCorrelation<Period>> p) {
				var superviseeIds = await this.context.supervisees.Task.ConfigureAwait(false);
				return !superviseeIds.Contains(p.Value.PersonId) && (p.Value.CorrelatedEntity.End < this.lower || p.Value.CorrelatedEntity.Start > this.upper);
			}

			/// <summary>
			/// An entry with an empty key is never filtered, and the range check is skipped for it.
			/// </summary>
			internal async Task<bool> IsFilteredPeriod(KeyValuePair<Guid, ItemPersonCorrelation<Period>> p) {
				return p.Key != Guid.Empty && await IsOutsideRangeForNonSupervisee(p).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// A null sequence passes. With no predicate, the first element is the offender, so any
		/// non-empty sequence is rejected.
		/// </summary>
		private static async Task IsFiltered<T>(IEnumerable<T> sequence, Func<T, Task<bool>> predicate, ChangeSet changesToBeApplied, Transactor transactor, string message) where T : IEquatable<T> {
			if (sequence != null) {
				T firstInvalid = default(T);
				if (predicate == null) {
					firstInvalid = sequence.FirstOrDefault();
				} else {
					foreach (var item in sequence) {
						var isFiltered = await predicate(item).ConfigureAwait(false);
						if (isFiltered) {
							firstInvalid = item;
							break;
						}
					}
				}
				// An offending element equal to default(T) looks like no match and passes.
				if (!EqualityComparer<T>.Default.Equals(firstInvalid, default(T))) {
					throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.filteredByServer, message, firstInvalid, null);
				}
			}
		}

		/// <summary>
		/// This is the same walk for key-value pairs. A pair equal to the default pair slips
		/// through for the same reason.
		/// </summary>
		private static async Task IsFiltered<TKey, TValue>(IEnumerable<KeyValuePair<TKey, TValue>> sequence, Func<KeyValuePair<TKey, TValue>, Task<bool>> predicate, ChangeSet changesToBeApplied, Transactor transactor, string message) where TKey : IEquatable<TKey> {
			if (sequence != null) {
				var firstInvalid = default(KeyValuePair<TKey, TValue>);
				if (predicate == null) {
					firstInvalid = sequence.FirstOrDefault();
				} else {
					foreach (var kvp in sequence) {
						var isFiltered = await predicate(kvp).ConfigureAwait(false);
						if (isFiltered) {
							firstInvalid = kvp;
							break;
						}
					}
				}
				if (!EqualityComparer<KeyValuePair<TKey, TValue>>.Default.Equals(firstInvalid, default(KeyValuePair<TKey, TValue>))) {
					throw new ChangeSetRejectedException(changesToBeApplied, transactor, ChangeSetRejectionReason.filteredByServer, message, firstInvalid, null);
				}
			}
		}
	}
}
