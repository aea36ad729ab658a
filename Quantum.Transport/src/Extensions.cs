/*
 * Reconciles ChangeSet objects, which hold create-or-update maps, delete lists and period timing
 * lists for attributes, attribute values, enumeration values, interests, items, people and
 * periods. RemoveConflicts starts from copies of one change set's collections and strips every key
 * that any of the other change sets creates, updates or deletes. It also strips records that those
 * deletions would orphan: values of deleted attributes and enumeration values, and interests,
 * periods and attribute values hanging off deleted items or people. RemoveInvalidReferencesAsync
 * checks a change set against a snapshot from a Transactor and keeps only deletions of keys that
 * exist there, plus timing entries for periods that will exist. Both methods rebuild a new
 * ChangeSet and turn empty collections into null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;

namespace Quantum.Transport
{
  /// <summary>
  /// Stateless holder for the two ChangeSet extension methods; the methods share no fields and can
  /// be called in any order.
  /// </summary>
  public static class Extensions
  {
    /// <summary>
    /// The result keeps only the parts of originalChangeSet that no entry of changeSets touches.
    /// Null entries in changeSets are skipped, and an empty array leaves every collection of the
    /// original in place.
    /// </summary>
    public static ChangeSet RemoveConflicts(this ChangeSet originalChangeSet, params ChangeSet[] changeSets)
    {
      if (originalChangeSet == null) throw new ArgumentNullException("originalChangeSet");
      // Each original collection becomes a working copy, and a null collection becomes an empty
      // one, so the loop below never needs a null check before subtracting.
      Dictionary<Guid, Quantum.Entities.Attribute> createOrUpdateAttributes =
        originalChangeSet.CreateOrUpdateAttributes == null
          ? new Dictionary<Guid, Quantum.Entities.Attribute>()
          : originalChangeSet.CreateOrUpdateAttributes.ToMutable();
      Dictionary<AttributeObjectCompositeKey, object> createOrUpdateAttributeValues =
        originalChangeSet.CreateOrUpdateAttributeValues == null
          ? new Dictionary<AttributeObjectCompositeKey, object>()
          : originalChangeSet.CreateOrUpdateAttributeValues.ToMutable();
      Dictionary<Guid, AttributeCorrelation<EnumerationValue>> createOrUpdateEnumerationValues =
        originalChangeSet.CreateOrUpdateEnumerationValues == null
          ? new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>()
          : originalChangeSet.CreateOrUpdateEnumerationValues.ToMutable();
      Dictionary<Guid, Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Interest>> createOrUpdateInterests =
        originalChangeSet.CreateOrUpdateInterests == null
          ? new Dictionary<Guid, Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Interest>>()
          : originalChangeSet.CreateOrUpdateInterests.ToMutable();
      Dictionary<Guid, Quantum.Entities.Item> createOrUpdateItems =
        originalChangeSet.CreateOrUpdateItems == null
          ? new Dictionary<Guid, Quantum.Entities.Item>()
          : originalChangeSet.CreateOrUpdateItems.ToMutable();
      Dictionary<Guid, Quantum.Entities.Person> createOrUpdatePeople =
        originalChangeSet.CreateOrUpdatePeople == null
          ? new Dictionary<Guid, Quantum.Entities.Person>()
          : originalChangeSet.CreateOrUpdatePeople.ToMutable();
      Dictionary<Guid, Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Period>> createOrUpdatePeriods =
        originalChangeSet.CreateOrUpdatePeriods == null
          ? new Dictionary<Guid, Quantum.Entities.ItemPersonCorrelation<Quantum.Entities.Period>>()
          : originalChangeSet.CreateOrUpdatePeriods.ToMutable();
      // ToHashSet builds a new set, so ExceptWith below changes only these working sets and never
      // the original's delete lists.
      HashSet<Guid> deleteAttributes = originalChangeSet.DeleteAttributes == null
        ? new HashSet<Guid>()
        : originalChangeSet.DeleteAttributes.ToHashSet();
      HashSet<AttributeObjectCompositeKey> deleteAttributeValues = originalChangeSet.DeleteAttributeValues == null
        ? new HashSet<AttributeObjectCompositeKey>()
        : originalChangeSet.DeleteAttributeValues.ToHashSet();
      HashSet<Guid> deleteEnumerationValues = originalChangeSet.DeleteEnumerationValues == null
        ? new HashSet<Guid>()
        : originalChangeSet.DeleteEnumerationValues.ToHashSet();
      HashSet<Guid> deleteInterests = originalChangeSet.DeleteInterests == null
        ? new HashSet<Guid>()
        : originalChangeSet.DeleteInterests.ToHashSet();
      HashSet<Guid> deleteItems = originalChangeSet.DeleteItems == null
        ? new HashSet<Guid>()
        : originalChangeSet.DeleteItems.ToHashSet();
      HashSet<Guid> deletePeople = originalChangeSet.DeletePeople == null
        ? new HashSet<Guid>()
        : originalChangeSet.DeletePeople.ToHashSet();
      HashSet<Guid> deletePeriods = originalChangeSet.DeletePeriods == null
        ? new HashSet<Guid>()
        : originalChangeSet.DeletePeriods.ToHashSet();
      // Pending start and stop timing requests are carried separately because they are trimmed by
      // different rules near the end of the loop.
      HashSet<Guid> periodsStartTiming = originalChangeSet.PeriodsStartTiming == null
        ? new HashSet<Guid>()
        : originalChangeSet.PeriodsStartTiming.ToHashSet();
      HashSet<Guid> periodsStopTiming = originalChangeSet.PeriodsStopTiming == null
        ? new HashSet<Guid>()
        : originalChangeSet.PeriodsStopTiming.ToHashSet();
      // Every step only removes keys from the working collections, and the keys come from the
      // original or from the current change set. The same keys are therefore removed whatever
      // order changeSets arrive in.
      foreach (ChangeSet changeSet in changeSets)
      {
        if (changeSet != null)
        {
          // A key that another change set creates or updates conflicts with both an original
          // create-or-update and an original delete of that key, so it is taken out of both. For
          // example, if the original deletes attribute A and a later set updates A, the delete of
          // A is dropped.
          if (changeSet.CreateOrUpdateAttributes?.Any() == true)
          {
            createOrUpdateAttributes.ExceptWith(changeSet.CreateOrUpdateAttributes.Keys);
            deleteAttributes.ExceptWith(changeSet.CreateOrUpdateAttributes.Keys);
          }
          if (changeSet.CreateOrUpdateAttributeValues?.Any() == true)
          {
            createOrUpdateAttributeValues.ExceptWith(changeSet.CreateOrUpdateAttributeValues.Keys);
            deleteAttributeValues.ExceptWith(changeSet.CreateOrUpdateAttributeValues.Keys);
          }
          if (changeSet.CreateOrUpdateEnumerationValues?.Any() == true)
          {
            createOrUpdateEnumerationValues.ExceptWith(changeSet.CreateOrUpdateEnumerationValues.Keys);
            deleteEnumerationValues.ExceptWith(changeSet.CreateOrUpdateEnumerationValues.Keys);
          }
          if (changeSet.CreateOrUpdateInterests?.Any() == true)
          {
            createOrUpdateInterests.ExceptWith(changeSet.CreateOrUpdateInterests.Keys);
            deleteInterests.ExceptWith(changeSet.CreateOrUpdateInterests.Keys);
          }
          if (changeSet.CreateOrUpdateItems?.Any() == true)
          {
            createOrUpdateItems.ExceptWith(changeSet.CreateOrUpdateItems.Keys);
            deleteItems.ExceptWith(changeSet.CreateOrUpdateItems.Keys);
          }
          if (changeSet.CreateOrUpdatePeople?.Any() == true)
          {
            createOrUpdatePeople.ExceptWith(changeSet.CreateOrUpdatePeople.Keys);
            deletePeople.ExceptWith(changeSet.CreateOrUpdatePeople.Keys);
          }
          if (changeSet.CreateOrUpdatePeriods?.Any() == true)
          {
            createOrUpdatePeriods.ExceptWith(changeSet.CreateOrUpdatePeriods.Keys);
            deletePeriods.ExceptWith(changeSet.CreateOrUpdatePeriods.Keys);
          }
          // Besides the attribute itself, deleting an attribute cascades to the original's
          // attribute values and enumeration values that belong to it.
          if (changeSet.DeleteAttributes?.Any() == true)
          {
            createOrUpdateAttributes.ExceptWith(changeSet.DeleteAttributes);
            deleteAttributes.ExceptWith(changeSet.DeleteAttributes);

            // The lookup is built from the original's attribute values and keyed by attribute id.
            // An ILookup returns an empty sequence for a missing key, so ids that own no values
            // make ExceptWith a no-op.
            ILookup<Guid, AttributeObjectCompositeKey> deleteAttributeValueAttributes =
              originalChangeSet.CreateOrUpdateAttributeValues
                ?.ToLookup(kv => kv.Key.AttributeId, kv => kv.Key);
            bool hasDeleteAttributeValueAttributes = deleteAttributeValueAttributes?.Any() == true;
            // Enumeration values are grouped by the AttributeId on their value, and the lookup
            // yields their own ids.
            ILookup<Guid, Guid> deleteEnumerationValueAttributes = originalChangeSet.CreateOrUpdateEnumerationValues
              ?.ToLookup(kv => kv.Value.AttributeId, kv => kv.Key);
            bool hasDeleteEnumerationValueAttributes = deleteEnumerationValueAttributes?.Any() == true;

            // When the original holds neither attribute values nor enumeration values, there is
            // nothing to cascade to and the per-attribute loop is skipped.
            if (hasDeleteAttributeValueAttributes || hasDeleteEnumerationValueAttributes)
            {
              foreach (Guid attributeId in changeSet.DeleteAttributes)
              {
                if (hasDeleteAttributeValueAttributes)
                {
                  IEnumerable<AttributeObjectCompositeKey> values = deleteAttributeValueAttributes?[attributeId];
                  createOrUpdateAttributeValues.ExceptWith(values);
                  deleteAttributeValues.ExceptWith(values);
                }
                if (hasDeleteEnumerationValueAttributes)
                {
                  IEnumerable<Guid> values = deleteEnumerationValueAttributes?[attributeId];
                  createOrUpdateEnumerationValues.ExceptWith(values);
                  deleteEnumerationValues.ExceptWith(values);
                }
              }
            }
          }
          // Explicit attribute-value deletes are keyed by the same composite key as the
          // create-or-update map.
          if (changeSet.DeleteAttributeValues?.Any() == true)
          {
            createOrUpdateAttributeValues.ExceptWith(changeSet.DeleteAttributeValues);
            deleteAttributeValues.ExceptWith(changeSet.DeleteAttributeValues);
          }
          // Deleting an enumeration value also removes any original attribute value whose stored
          // value is that enumeration value's id.
          if (changeSet.DeleteEnumerationValues?.Any() == true)
          {
            createOrUpdateEnumerationValues.ExceptWith(changeSet.DeleteEnumerationValues);
            deleteEnumerationValues.ExceptWith(changeSet.DeleteEnumerationValues);

            // The `as Guid?` cast gives a key only to values that are boxed Guids, and every other
            // value lands under the null key. Lookups below use non-null Guids, so those entries
            // are never matched. For example, an attribute value holding Guid E is removed when E
            // is deleted, but one holding a string never is.
            ILookup<Guid?, AttributeObjectCompositeKey> deleteEnumerationValueAttributeValues =
              originalChangeSet.CreateOrUpdateAttributeValues
                ?.ToLookup(kv => kv.Value as Guid?, kv => kv.Key);
            if (deleteEnumerationValueAttributeValues != null)
            {
              foreach (Guid enumerationValueId in changeSet.DeleteEnumerationValues)
              {
                IEnumerable<AttributeObjectCompositeKey> values =
                  deleteEnumerationValueAttributeValues[enumerationValueId];
                createOrUpdateAttributeValues.ExceptWith(values);
                deleteAttributeValues.ExceptWith(values);
              }
            }
          }
          // Interests have no dependants here, so only the interest ids themselves are subtracted.
          if (changeSet.DeleteInterests?.Any() == true)
          {
            createOrUpdateInterests.ExceptWith(changeSet.DeleteInterests);
            deleteInterests.ExceptWith(changeSet.DeleteInterests);
          }
          // Deleting an item cascades to the original's attribute values whose ObjectId is the
          // item, and to its interests and periods whose ItemId is the item.
          if (changeSet.DeleteItems?.Any() == true)
          {
            createOrUpdateItems.ExceptWith(changeSet.DeleteItems);
            deleteItems.ExceptWith(changeSet.DeleteItems);

            // Each of the three lookups is keyed by item id and yields keys of the matching
            // working collection, so the loop can subtract them directly.
            ILookup<Guid, AttributeObjectCompositeKey> deleteAttributeValueObjects = originalChangeSet
              .CreateOrUpdateAttributeValues?.ToLookup(kv => kv.Key.ObjectId, kv => kv.Key);
            bool hasDeleteAttributeValueObjects = deleteAttributeValueObjects?.Any() == true;
            ILookup<Guid, Guid> deleteInterestItems = originalChangeSet.CreateOrUpdateInterests
              ?.ToLookup(kv => kv.Value.ItemId, kv => kv.Key);
            bool hasDeleteInterestItems = deleteInterestItems?.Any() == true;
            ILookup<Guid, Guid> deletePeriodItems = originalChangeSet.CreateOrUpdatePeriods
              ?.ToLookup(kv => kv.Value.ItemId, kv => kv.Key);
            bool hasDeletePeriodItems = deletePeriodItems?.Any() == true;

            // The loop over deleted items runs only when at least one dependent collection in the
            // original has entries.
            if (hasDeleteAttributeValueObjects || hasDeleteInterestItems || hasDeletePeriodItems)
            {
              foreach (Guid itemId in changeSet.DeleteItems)
              {
                if (hasDeleteAttributeValueObjects)
                {
                  IEnumerable<AttributeObjectCompositeKey> values = deleteAttributeValueObjects[itemId];
                  createOrUpdateAttributeValues.ExceptWith(values);
                  deleteAttributeValues.ExceptWith(values);
                }
                if (hasDeleteInterestItems)
                {
                  IEnumerable<Guid> values = deleteInterestItems[itemId];
                  createOrUpdateInterests.ExceptWith(values);
                  deleteInterests.ExceptWith(values);
                }
                if (hasDeletePeriodItems)
                {
                  IEnumerable<Guid> values = deletePeriodItems[itemId];
                  createOrUpdatePeriods.ExceptWith(values);
                  deletePeriods.ExceptWith(values);
                }
              }
            }
          }
          // Deleting a person cascades to the original's interests and periods whose PersonId is
          // that person. Attribute values are not keyed by person here, so they are left alone.
          if (changeSet.DeletePeople?.Any() == true)
          {
            createOrUpdatePeople.ExceptWith(changeSet.DeletePeople);
            deletePeople.ExceptWith(changeSet.DeletePeople);

            ILookup<Guid, Guid> deleteInterestPeople = originalChangeSet.CreateOrUpdateInterests
              ?.ToLookup(kv => kv.Value.PersonId, kv => kv.Key);
            bool hasDeleteInterestPeople = deleteInterestPeople?.Any() == true;
            ILookup<Guid, Guid> deletePeriodPeople = originalChangeSet.CreateOrUpdatePeriods
              ?.ToLookup(kv => kv.Value.PersonId, kv => kv.Key);
            bool hasDeletePeriodPeople = deletePeriodPeople?.Any() == true;

            if (hasDeleteInterestPeople || hasDeletePeriodPeople)
            {
              foreach (Guid personId in changeSet.DeletePeople)
              {
                if (hasDeleteInterestPeople)
                {
                  IEnumerable<Guid> values = deleteInterestPeople[personId];
                  createOrUpdateInterests.ExceptWith(values);
                  deleteInterests.ExceptWith(values);
                }
                if (hasDeletePeriodPeople)
                {
                  IEnumerable<Guid> values = deletePeriodPeople[personId];
                  createOrUpdatePeriods.ExceptWith(values);
                  deletePeriods.ExceptWith(values);
                }
              }
            }
          }
          // A deleted period can no longer be started or stopped, so its pending timing requests
          // are dropped along with its create-or-update and delete entries.
          if (changeSet.DeletePeriods?.Any() == true)
          {
            createOrUpdatePeriods.ExceptWith(changeSet.DeletePeriods);
            deletePeriods.ExceptWith(changeSet.DeletePeriods);
            periodsStartTiming.ExceptWith(changeSet.DeletePeriods);
            periodsStopTiming.ExceptWith(changeSet.DeletePeriods);
          }
          // A later start request for a period supersedes an original stop request, and the
          // reverse holds below. For example, if the original stops P and another set starts P, P
          // leaves periodsStopTiming while the original's start list is untouched.
          if (changeSet.PeriodsStartTiming?.Any() == true)
          {
            periodsStopTiming.ExceptWith(changeSet.PeriodsStartTiming);
          }
          if (changeSet.PeriodsStopTiming?.Any() == true)
          {
            periodsStartTiming.ExceptWith(changeSet.PeriodsStopTiming);
          }
        }
      }
      // Empty working collections become null instead of empty collections. A fully conflicted
      // original therefore comes back with every collection null.
      return new ChangeSet
      (
        createOrUpdateAttributes.Count > 0 ? createOrUpdateAttributes : null,
        createOrUpdateAttributeValues.Count > 0 ? createOrUpdateAttributeValues : null,
        createOrUpdateEnumerationValues.Count > 0 ? createOrUpdateEnumerationValues : null,
        createOrUpdateInterests.Count > 0 ? createOrUpdateInterests : null,
        createOrUpdateItems.Count > 0 ? createOrUpdateItems : null,
        createOrUpdatePeople.Count > 0 ? createOrUpdatePeople : null,
        createOrUpdatePeriods.Count > 0 ? createOrUpdatePeriods : null,
        deleteAttributes.Count > 0 ? deleteAttributes.ToList() : null,
        deleteAttributeValues.Count > 0 ? deleteAttributeValues.ToList() : null,
        deleteEnumerationValues.Count > 0 ? deleteEnumerationValues.ToList() : null,
        deleteInterests.Count > 0 ? deleteInterests.ToList() : null,
        deleteItems.Count > 0 ? deleteItems.ToList() : null,
        deletePeople.Count > 0 ? deletePeople.ToList() : null,
        deletePeriods.Count > 0 ? deletePeriods.ToList() : null,
        periodsStartTiming.Count > 0 ? periodsStartTiming.ToList() : null,
        periodsStopTiming.Count > 0 ? periodsStopTiming.ToList() : null
      );
    }

    /// <summary>
    /// Returns a ChangeSet whose deletions and timing requests refer only to records that exist in
    /// accordingTo's current snapshot, or that this change set itself creates. The create-or-update
    /// maps are passed through as they are.
    /// </summary>
    public static async Task<ChangeSet> RemoveInvalidReferencesAsync(this ChangeSet changeSet,
      Transactor accordingTo)
    {
      // A single snapshot is taken up front, so every check below is made against the same state.
      // ConfigureAwait(false) avoids resuming on the caller's synchronization context.
      Frame frame = await accordingTo.SnapshotAsync().ConfigureAwait(false);
      var deleteAttributes = changeSet.DeleteAttributes == null
        ? new HashSet<Guid>()
        : changeSet.DeleteAttributes.ToHashSet();
      var deleteAttributeValues = changeSet.DeleteAttributeValues == null
        ? new HashSet<AttributeObjectCompositeKey>()
        : changeSet.DeleteAttributeValues.ToHashSet();
      var deleteEnumerationValues = changeSet.DeleteEnumerationValues == null
        ? new HashSet<Guid>()
        : changeSet.DeleteEnumerationValues.ToHashSet();
      var deleteInterests = changeSet.DeleteInterests == null
        ? new HashSet<Guid>()
        : changeSet.DeleteInterests.ToHashSet();
      var deleteItems = changeSet.DeleteItems == null
        ? new HashSet<Guid>()
        : changeSet.DeleteItems.ToHashSet();
      var deletePeople = changeSet.DeletePeople == null
        ? new HashSet<Guid>()
        : changeSet.DeletePeople.ToHashSet();
      var deletePeriods = changeSet.DeletePeriods == null
        ? new HashSet<Guid>()
        : changeSet.DeletePeriods.ToHashSet();
      var periodsStartTiming = changeSet.PeriodsStartTiming == null
        ? new HashSet<Guid>()
        : changeSet.PeriodsStartTiming.ToHashSet();
      var periodsStopTiming = changeSet.PeriodsStopTiming == null
        ? new HashSet<Guid>()
        : changeSet.PeriodsStopTiming.ToHashSet();
      // Deleting a key the snapshot lacks has no target, so each delete set is intersected with
      // the frame's keys for its kind.
      deleteAttributes.IntersectWith(frame.Attributes.Keys);
      deleteAttributeValues.IntersectWith(frame.AttributeValues.Keys);
      deleteEnumerationValues.IntersectWith(frame.EnumerationValues.Keys);
      deleteInterests.IntersectWith(frame.Interests.Keys);
      deleteItems.IntersectWith(frame.Items.Keys);
      deletePeople.IntersectWith(frame.People.Keys);
      deletePeriods.IntersectWith(frame.Periods.Keys);
      // Timing may target a period that exists after this change set is applied: the snapshot's
      // periods plus created ones, minus deleted ones. For example, frame {A}, creates {B},
      // deletes {A} gives {B}, and start timing {A, B} is cut to {B}.
      var periodIds = new HashSet<Guid>(frame.Periods.Keys);
      periodIds.UnionWith(changeSet.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>());
      // This subtracts the change set's full DeletePeriods list, not the intersected set above, so
      // deletions of unknown ids are also excluded.
      periodIds.ExceptWith(changeSet.DeletePeriods ?? Enumerable.Empty<Guid>());
      periodsStartTiming.IntersectWith(periodIds);
      periodsStopTiming.IntersectWith(periodIds);
      // As in RemoveConflicts, empty sets become null. The create-or-update collections are the
      // same references the input change set holds.
      return new ChangeSet
      (
        changeSet.CreateOrUpdateAttributes,
        changeSet.CreateOrUpdateAttributeValues,
        changeSet.CreateOrUpdateEnumerationValues,
        changeSet.CreateOrUpdateInterests,
        changeSet.CreateOrUpdateItems,
        changeSet.CreateOrUpdatePeople,
        changeSet.CreateOrUpdatePeriods,
        deleteAttributes.Count > 0 ? deleteAttributes.ToList() : null,
        deleteAttributeValues.Count > 0 ? deleteAttributeValues.ToList() : null,
        deleteEnumerationValues.Count > 0 ? deleteEnumerationValues.ToList() : null,
        deleteInterests.Count > 0 ? deleteInterests.ToList() : null,
        deleteItems.Count > 0 ? deleteItems.ToList() : null,
        deletePeople.Count > 0 ? deletePeople.ToList() : null,
        deletePeriods.Count > 0 ? deletePeriods.ToList() : null,
        periodsStartTiming.Count > 0 ? periodsStartTiming.ToList() : null,
        periodsStopTiming.Count > 0 ? periodsStopTiming.ToList() : null
      );
    }
  }
}
