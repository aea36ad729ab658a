/*
 * Loads a team's item attributes and their per-item values from the database into in-memory
 * dictionaries, with one method for each kind. Enumerated and free-form attribute definitions are
 * keyed by attribute id, and values are keyed by an attribute-and-item pair. Each method opens its
 * own team context from the backing store and disposes it before returning. Each one skips
 * soft-deleted rows by requiring a null DeletionTime and logs its start and elapsed time at
 * diagnostic level. The methods read only the loader's teamId and backingStore, and none uses
 * another's result.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Data;
using EntityAttribute = Quantum.Entities.Attribute;

namespace Quantum.Server
{
  public partial class EntityFrameworkBackingStore : BackingStore
  {
    private sealed partial class TeamLoader
    {
      /// <summary>
      /// Maps each live attribute id to an EntityAttribute flagged as an enumeration. No rows
      /// yields an empty dictionary, and ToDictionary throws if two rows share an id.
      /// </summary>
      internal async Task<Dictionary<Guid, EntityAttribute>> LoadEnumeratedAttributesAsync()
      {
        using (var tc = backingStore.CreateTeamContext())
        {
          Host.Current.Log($"Backing store: loading enumerated attributes for team {teamId}.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          var loadStartTime = DateTime.UtcNow;
          // Projecting only the id, name and notes avoids materializing whole entity rows. The
          // team and deletion filter runs in the database query.
          var q =
            from ea in tc.ItemEnumeratedAttributes
            where ea.TeamId == teamId && ea.DeletionTime == null
            select new { ea.ItemEnumeratedAttributeId, ea.Name, ea.Notes };
          // ConfigureAwait(false) lets the rest of the method resume without the caller's
          // synchronization context.
          var items = await q.ToListAsync().ConfigureAwait(false);
          var dictionary = items.ToDictionary(
            ea => ea.ItemEnumeratedAttributeId,
            ea => new EntityAttribute(ea.Name, ea.Notes, isEnumeration: true));
          var loadEndTime = DateTime.UtcNow;
          // Elapsed time is the UtcNow difference formatted with N0, so 1234.6 ms is logged as a
          // rounded whole number with group separators.
          Host.Current.Log($"Backing store: loaded enumerated attributes for team {teamId} in {(loadEndTime - loadStartTime).TotalMilliseconds:N0} ms.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          return dictionary;
        }
      }

      internal async Task<Dictionary<AttributeObjectCompositeKey, object>> LoadEnumeratedAttributeValuesAsync()
      {
        using (var tc = backingStore.CreateTeamContext())
        {
          Host.Current.Log($"Backing store: loading enumerated attribute values for team {teamId}.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          var loadStartTime = DateTime.UtcNow;
          // A value is dropped if its attribute, its chosen enumeration value or its item is
          // soft-deleted. This applies the same team and attribute-deletion filter as
          // LoadEnumeratedAttributesAsync.
          var q =
            from eav in tc.ItemEnumeratedAttributeValues
            where
              eav.Attribute.TeamId == teamId && eav.Attribute.DeletionTime == null &&
              eav.EnumerationValue.DeletionTime == null &&
              eav.Item.DeletionTime == null
            select new { eav.ItemEnumeratedAttributeId, eav.ItemId, eav.EnumerationValueId };
          var items = await q.ToListAsync().ConfigureAwait(false);
          // The value is boxed as object so that enumerated and free-form values share one
          // dictionary type. A repeated attribute-and-item pair makes ToDictionary throw.
          var dictionary = items.ToDictionary(
            eav => new AttributeObjectCompositeKey(eav.ItemEnumeratedAttributeId, eav.ItemId),
            eav => (object)eav.EnumerationValueId);
          var loadEndTime = DateTime.UtcNow;
          Host.Current.Log($"Backing store: loaded enumerated attribute values for team {teamId} in {(loadEndTime - loadStartTime).TotalMilliseconds:N0} ms.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          return dictionary;
        }
      }

      internal async Task<Dictionary<Guid, EntityAttribute>> LoadFreeFormAttributesAsync()
      {
        using (var tc = backingStore.CreateTeamContext())
        {
          Host.Current.Log($"Backing store: loading freeform attributes for team {teamId}.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          var loadStartTime = DateTime.UtcNow;
          var q =
            from ffa in tc.ItemFreeFormAttributes
            where ffa.TeamId == teamId && ffa.DeletionTime == null
            select new { ffa.ItemFreeFormAttributeId, ffa.Name, ffa.Notes };
          var items = await q.ToListAsync().ConfigureAwait(false);
          var dictionary = items.ToDictionary(
            ffa => ffa.ItemFreeFormAttributeId,
            ffa => new EntityAttribute(ffa.Name, ffa.Notes, isEnumeration: false));
          var loadEndTime = DateTime.UtcNow;
          Host.Current.Log($"Backing store: loaded freeform attributes for team {teamId} in {(loadEndTime - loadStartTime).TotalMilliseconds:N0} ms.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          return dictionary;
        }
      }

      internal async Task<Dictionary<AttributeObjectCompositeKey, object>> LoadFreeFormAttributeValuesAsync()
      {
        using (var tc = backingStore.CreateTeamContext())
        {
          Host.Current.Log($"Backing store: loading freeform attribute values for team {teamId}.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          var loadStartTime = DateTime.UtcNow;
          // Free-form values have no enumeration-value row, so only the attribute and item
          // deletion times filter them.
          var q =
            from ffav in tc.ItemFreeFormAttributeValues
            where
              ffav.Attribute.TeamId == teamId && ffav.Attribute.DeletionTime == null &&
              ffav.Item.DeletionTime == null
            select new { ffav.ItemFreeFormAttributeId, ffav.ItemId, ffav.Value };
          var items = await q.ToListAsync().ConfigureAwait(false);
          // The stored Value is boxed as object, and a null Value is kept as a null entry rather
          // than skipped.
          var dictionary = items.ToDictionary(
            ffav => new AttributeObjectCompositeKey(ffav.ItemFreeFormAttributeId, ffav.ItemId),
            ffav => (object)ffav.Value);
          var loadEndTime = DateTime.UtcNow;
          Host.Current.Log($"Backing store: loaded freeform attribute values for team {teamId} in {(loadEndTime - loadStartTime).TotalMilliseconds:N0} ms.", LogEntryType.Info,
            LoggingLevel.Diagnostic);
          return dictionary;
        }
      }
    }
  }

}
