/*
 * Builds the parameters for a team's transactor from the database. One query first reads the
 * team's scalar settings and fails if the team is missing or, unless the caller says to ignore it,
 * disabled. Then every collection load starts before any is awaited. Live records are merged into
 * one initialization change set, deleted records become separate lists, and both go into the
 * returned parameters with the settings.
 */
using System;
using System.Collections.Immutable;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Quantum.Entities;
using Quantum.Server.Data;
using Quantum.Server.Plugins;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task<TeamTransactorParameters> LoadTeamTransactorAsync(Guid teamId, bool ignoreWhetherDisabled)
		{
			// Settings are copied into locals so they outlive the context, which is disposed
			// before the collection loads begin.
			string login;
			string name;
			int? memberPeriodWindowSeconds;
			bool membersCanCreateAttributes;
			bool membersCanCreateItems;
			bool membersCanDeleteAttributes;
			bool membersCanDeleteItems;
			bool membersCanReadAllItems;
			bool membersCanUpdateAttributes;
			bool membersCanUpdateItems;
			using(var database = ignoreWhetherDisabled ? CreateTeamContext() : CreateTeamContext())
			{
				// Unless ignoreWhetherDisabled is set, a team with a non-null DisabledReason is
				// filtered out. The same id can therefore load or fail depending on the flag.
				var teams = ignoreWhetherDisabled ? database.Teams.Where(t => t.TeamId == teamId) : database.Teams.Where(t => t.TeamId == teamId && t.DisabledReason == null);
				// Projecting to an anonymous type fetches only these columns instead of a whole
				// team entity. FirstOrDefaultAsync yields null when no row matches.
				var fields = await teams.Select(t => new { t.Login, t.Name, t.MemberPeriodWindowSeconds, t.MembersCanCreateAttributes, t.MembersCanCreateItems, t.MembersCanDeleteAttributes, t.MembersCanDeleteItems, t.MembersCanReadAllItems, t.MembersCanUpdateAttributes, t.MembersCanUpdateItems }).FirstOrDefaultAsync().ConfigureAwait(false);
				// Raised both for an unknown id and for a disabled team when disabled teams are
				// not being ignored.
				if(fields == null) { throw new InvalidOperationException("Could not find team"); }
				login = fields.Login;
				name = fields.Name;
				memberPeriodWindowSeconds = fields.MemberPeriodWindowSeconds;
				membersCanCreateAttributes = fields.MembersCanCreateAttributes;
				membersCanCreateItems = fields.MembersCanCreateItems;
				membersCanDeleteAttributes = fields.MembersCanDeleteAttributes;
				membersCanDeleteItems = fields.MembersCanDeleteItems;
				membersCanReadAllItems = fields.MembersCanReadAllItems;
				membersCanUpdateAttributes = fields.MembersCanUpdateAttributes;
				membersCanUpdateItems = fields.MembersCanUpdateItems;
			}

			// Each load opens its own context and takes only the team's id, so they all run at
			// once; the awaits below only collect the results.
			var loader = new TeamLoader(this, teamId);
			var apiAccessGrantsTask = loader.LoadApiAccessGrantsAsync();
			var enumeratedAttributesTask = loader.LoadEnumeratedAttributesAsync();
			var enumeratedAttributeValuesTask = loader.LoadEnumeratedAttributeValuesAsync();
			var freeFormAttributesTask = loader.LoadFreeFormAttributesAsync();
			var freeFormAttributeValuesTask = loader.LoadFreeFormAttributeValuesAsync();
			var enumerationValuesTask = loader.LoadEnumerationValuesAsync();
			var interestsTask = loader.LoadInterestsAsync();
			var itemsTask = Impl_SelectItemsAsync(teamId);
			var peopleTask = Impl_SelectPeopleAsync(teamId);
			var periodsTask = Impl_SelectPeriodsAsync(teamId);
			var timedPeriodsTask = Impl_SelectTimedPeriodsAsync(teamId);
			var deletedEnumeratedAttributesTask = loader.LoadDeletedItemEnumeratedAttributesAsync();
			var deletedFreeFormAttributesTask = loader.LoadDeletedItemFreeFormAttributesAsync();
			var deletedEnumerationValuesTask = loader.LoadDeletedItemEnumerationValuesAsync();
			var deletedInterestsTask = loader.LoadDeletedInterestsAsync();
			var deletedItemsTask = loader.LoadDeletedItemsAsync();
			var deletedPeriodsTask = loader.LoadDeletedPeriodsAsync();
			var deletedPeopleTask = loader.LoadDeletedPeopleAsync();
			var supervisoryRelationshipsTask = loader.LoadDeletedSupervisoryRelationshipsAsync();

			// Awaited by itself because the result is used twice: merged into the change set and,
			// through its keys, passed to the parameters. The ToDictionary merges below throw if
			// an enumerated and a free-form attribute share a key, and likewise for attribute
			// values.
			var enumeratedAttributes = await enumeratedAttributesTask.ConfigureAwait(false);

			// The team's live data as one change set, applied to the empty transactor; periods
			// with a running timer start timing.
			var initializationChangeSet = new ChangeSet(
				createOrUpdateAttributes: enumeratedAttributes.Concat(await freeFormAttributesTask.ConfigureAwait(false)).ToDictionary(kv => kv.Key, kv => kv.Value),
				createOrUpdateAttributeValues: (await enumeratedAttributeValuesTask.ConfigureAwait(false)).Concat(await freeFormAttributeValuesTask.ConfigureAwait(false)).ToDictionary(kv => kv.Key, kv => kv.Value),
				createOrUpdateEnumerationValues: await enumerationValuesTask.ConfigureAwait(false),
				createOrUpdateInterests: await interestsTask.ConfigureAwait(false),
				createOrUpdateItems: await itemsTask.ConfigureAwait(false),
				createOrUpdatePeople: await peopleTask.ConfigureAwait(false),
				createOrUpdatePeriods: await periodsTask.ConfigureAwait(false),
				periodsStartTiming: await timedPeriodsTask.ConfigureAwait(false));

			// Deleted attributes of both kinds are concatenated into one list. The keys of the
			// enumerated attributes are passed as their own list, because the merged change set no
			// longer shows which kind each attribute was. The settings follow in the order they
			// were read above.
			return new TeamTransactorParameters(
				await apiAccessGrantsTask.ConfigureAwait(false),
				(await deletedEnumeratedAttributesTask.ConfigureAwait(false)).Concat(await deletedFreeFormAttributesTask.ConfigureAwait(false)).ToList(),
				await deletedEnumerationValuesTask.ConfigureAwait(false),
				await deletedInterestsTask.ConfigureAwait(false),
				await deletedItemsTask.ConfigureAwait(false),
				await deletedPeriodsTask.ConfigureAwait(false),
				await deletedPeopleTask.ConfigureAwait(false),
				enumeratedAttributes.Keys.ToList(),
				initializationChangeSet,
				login, name, memberPeriodWindowSeconds, membersCanCreateAttributes, membersCanCreateItems, membersCanDeleteAttributes, membersCanDeleteItems, membersCanReadAllItems, membersCanUpdateAttributes, membersCanUpdateItems,
				// The load gives (supervisee, supervisor); the parameters take the supervisor first.
				(await supervisoryRelationshipsTask.ConfigureAwait(false)).Select(sr => (sr.Item2, sr.Item1)).ToList());
		}
	}
}
