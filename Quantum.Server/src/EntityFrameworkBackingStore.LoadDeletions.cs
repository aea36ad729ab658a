/*
 * Loads, for one team, the ids of rows that carry a deletion time, one entity set per method, so a
 * loader can tell which entities were soft-deleted. Each method opens its own team context and
 * disposes it once the query's list is materialized. Rows without their own team id are scoped
 * through a navigation: enumeration values through their attribute, interests and periods through
 * their person. The supervisory relationship method returns supervisee and supervisor id pairs and
 * logs how long its query took.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Quantum.Server.Data;

#endregion

namespace Quantum.Server
{
  #region EntityFrameworkBackingStore

  public partial class EntityFrameworkBackingStore : BackingStore
  {
  private sealed partial class TeamLoader
  {
    #region Private Methods

    internal async Task<List<Guid>> LoadDeletedItemEnumeratedAttributesAsync()
    {
      // A fresh context per call means these methods share no tracked state and can be awaited
      // independently.
      using (var context = this.backingStore.CreateTeamContext())
      {
        // The team and deletion filters and the id projection run in the database, so only Guid
        // ids are transferred; an empty list means no matching rows.
        var ids = await context.ItemEnumeratedAttributes.Where(
          a => a.TeamId == this.teamId && a.DeletionTime != null).Select(
          a => a.ItemEnumeratedAttributeId).ToListAsync().ConfigureAwait(false);

        return ids;
      }
    }

    internal async Task<List<Guid>> LoadDeletedItemFreeFormAttributesAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        var ids = await context.ItemFreeFormAttributes.Where(
          a => a.TeamId == this.teamId && a.DeletionTime != null).Select(
          a => a.ItemFreeFormAttributeId).ToListAsync().ConfigureAwait(false);

        return ids;
      }
    }

    internal async Task<List<Guid>> LoadDeletedItemEnumerationValuesAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        // Enumeration values have no team id of their own, so the team is reached through the
        // owning attribute.
        var ids = await context.ItemEnumerationValues.Where(ev => ev.Attribute.TeamId == this.teamId && ev.DeletionTime != null).Select(a => a.ItemEnumerationValueId).ToListAsync().ConfigureAwait(false);

        return ids;
      }
    }

    internal async Task<List<Guid>> LoadDeletedInterestsAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        // Interests are matched by the team of the person they belong to.
        var ids = await context.Interests.Where(
          i => i.Person.TeamId == this.teamId && i.DeletionTime != null).Select(
          a => a.InterestId).ToListAsync().ConfigureAwait(false);

        return ids;
      }
    }

    internal async Task<List<Guid>> LoadDeletedItemsAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        var ids = await context.Items.Where(i => i.TeamId == this.teamId && i.DeletionTime != null).Select(
          a => a.ItemId).ToListAsync().ConfigureAwait(false);

        return ids;
      }
    }

    internal async Task<List<Guid>> LoadDeletedPeriodsAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        // Periods are likewise scoped through their person's team.
        var ids = await context.Periods.Where (
          p => p.Person.TeamId == this.teamId && p.DeletionTime != null).Select (
          a => a.PeriodId).ToListAsync ().ConfigureAwait (false);

        return ids;
      }
    }

    internal async Task<List<Guid>> LoadDeletedPeopleAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        var ids = await context.People.Where (
          p => p.TeamId == this.teamId && p.DeletionTime != null).Select (
          a => a.PersonId).ToListAsync ().ConfigureAwait (false);

        return ids;
      }
    }

    internal async Task<IEnumerable<ValueTuple<Guid, Guid>>> LoadDeletedSupervisoryRelationshipsAsync()
    {
      using (var context = this.backingStore.CreateTeamContext())
      {
        Host.Current.Log(
          $"Backing store: loading supervisory relationships for team {this.teamId}.",
          LogEntryType.Info,
          LoggingLevel.Diagnostic);

        var start = DateTime.UtcNow;

        // Only the two id columns are selected, and the supervisor's team decides membership.
        var sentities = await context.SupervisoryRelationships.Where(
            sr => sr.Supervisor.TeamId == this.teamId).Select(
            sr => new { sr.SuperviseeId, sr.SupervisorId }).ToListAsync().
          ConfigureAwait(false);

        // This projection is deferred, but it runs over the list already loaded, so it still works
        // after the context is disposed.
        var relationships = sentities.Select(sr => new ValueTuple<Guid, Guid>(sr.SuperviseeId, sr.SupervisorId));

        // The timing covers the query only, since the tuple projection has not been enumerated
        // yet.
        var end = DateTime.UtcNow;

        Host.Current.Log(
          $"Backing store: loaded supervisory relationships for team {this.teamId} in {(end - start).TotalMilliseconds:N0} ms.",
          LogEntryType.Info,
          LoggingLevel.Diagnostic);

        return relationships;
      }
    }
    #endregion
  }
  }
  #endregion
}
