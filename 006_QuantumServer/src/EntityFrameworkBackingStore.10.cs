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
		/// <summary>
		/// Loads one team's settings and permissions, then everything else it needs, read in
		/// parallel, and returns them as one parameter object. Throws InvalidOperationException
		/// when no matching team exists, or when it is disabled and ignoreWhetherDisabled is false.
		/// </summary>
		public override async Task<TeamTransactorParameters> LoadTeamTransactorAsync(Guid teamId, bool ignoreWhetherDisabled)
		{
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
			// Both branches of the condition create the same context, so the flag only matters for
			// the filter below.
			using(var database = ignoreWhetherDisabled ? CreateTeamContext() : CreateTeamContext())
			{
				// A team counts as enabled only while DisabledReason is null, so any disabled team
				// is filtered out unless the caller asks to ignore that.
				var teams = ignoreWhetherDisabled ? database.Teams.Where(t => t.TeamId == teamId) : database.Teams.Where(t => t.TeamId == teamId && t.DisabledReason == null);
				// Only the needed columns are projected, and they are copied into locals so the
				// context can be disposed before the parallel reads start.
				var fields = await teams.Select(t => new { t.Login, t.Name, t.MemberPeriodWindowSeconds, t.MembersCanCreateAttributes, t.MembersCanCreateItems, t.MembersCanDeleteAttributes, t.MembersCanDeleteItems, t.MembersCanReadAllItems, t.MembersCanUpdateAttributes, t.MembersCanUpdateItems }).FirstOrDefaultAsync().ConfigureAwait(false);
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

			// Each read runs on its own Task.Run and takes only teamId. None of them uses the
			// context above, so they can all run at once. The awaits below only collect results,
			// and the order they are awaited in does not change what is read.
			var teamNamesByTeamIdTask = Task.Run(async () => await ReadTeamNamesByTeamId(teamId).ConfigureAwait(false));
			var inheritedItemAttributeEnumerationValueIdByAttributeEnumerationValueIdTask = Task.Run(async () => await ReadInheritedItemAttributeEnumerationValueIdByAttributeEnumerationValueId(teamId).ConfigureAwait(false));
			var inheritedItemAttributeInterestByPersonIdAndItemIdTask = Task.Run(async () => await ReadInheritedItemAttributeInterestByPersonIdAndItemId(teamId).ConfigureAwait(false));
			var inheritedItemByItemIdTask = Task.Run(async () => await ReadInheritedItemByItemId(teamId).ConfigureAwait(false));
			var inheritedPersonByPersonIdTask = Task.Run(async () => await ReadInheritedPersonByPersonId(teamId).ConfigureAwait(false));
			var inheritedItemAttributePeriodByPersonIdAndItemIdTask = Task.Run(async () => await ReadInheritedItemAttributePeriodByPersonIdAndItemId(teamId).ConfigureAwait(false));
			var inheritedItemRootIdsInOrderTask = Task.Run(async () => await ReadInheritedItemRootIdsInOrder(teamId).ConfigureAwait(false));
			var inheritedAttributeByAttributeIdTask = Task.Run(async () => await ReadInheritedAttributeByAttributeId(teamId).ConfigureAwait(false));
			var inheritedItemAttributeValueByCompositeKeyTask = Task.Run(async () => await ReadInheritedItemAttributeValueByCompositeKey(teamId).ConfigureAwait(false));
			var attributeByAttributeIdTask = Task.Run(async () => await ReadAttributeByAttributeId(teamId).ConfigureAwait(false));
			var itemAttributeValueByCompositeKeyTask = Task.Run(async () => await ReadItemAttributeValueByCompositeKey(teamId).ConfigureAwait(false));
			var personItemIdPairsTask = Task.Run(async () => await ReadPersonItemIdPairs(teamId).ConfigureAwait(false));
			var inheritedIdsInOrderTask = Task.Run(async () => await ReadInheritedIdsInOrder(teamId).ConfigureAwait(false));
			var idsInOrderTask = Task.Run(async () => await ReadIdsInOrder(teamId).ConfigureAwait(false));
			var interestedPeopleTask = Task.Run(async () => await ReadInterestedPersonIds(teamId).ConfigureAwait(false));
			var unreadItemIdsInOrderTask = Task.Run(async () => await ReadUnreadItemIds(teamId).ConfigureAwait(false));
			var unappliedItemAttributeIdsInOrderTask = Task.Run(async () => await ReadUnappliedItemAttributeIds(teamId).ConfigureAwait(false));
			var unappliedAttributeIdsInOrderTask = Task.Run(async () => await ReadUnappliedItemAttributeEnumerationValueIds(teamId).ConfigureAwait(false));
			var inheritedEnumerationValueIdsInOrderTask = Task.Run(async () => await ReadInheritedEnumerationValueIds(teamId).ConfigureAwait(false));

			var teamNamesByTeamId = await teamNamesByTeamIdTask.ConfigureAwait(false);
			var inheritedIdsInOrder = await inheritedIdsInOrderTask.ConfigureAwait(false);
			// Inherited ids come first, then the team's own ids. With 2 inherited and 3 own ids,
			// the list holds 5 in that order.
			IReadOnlyList<Guid> allIdsInOrder = inheritedIdsInOrder.Concat(await idsInOrderTask.ConfigureAwait(false)).ToImmutableArray();
			// Awaiting the same task again returns the same result, so inheritedIds holds the same
			// value as inheritedIdsInOrder.
			var inheritedIds = await inheritedIdsInOrderTask.ConfigureAwait(false);
			var unreadItemIdsInOrder = await unreadItemIdsInOrderTask.ConfigureAwait(false);
			var unappliedItemAttributeIdsInOrder = await unappliedItemAttributeIdsInOrderTask.ConfigureAwait(false);
			var unappliedAttributeIdsInOrder = await unappliedAttributeIdsInOrderTask.ConfigureAwait(false);
			var inheritedEnumerationValueIdsInOrder = await inheritedEnumerationValueIdsInOrderTask.ConfigureAwait(false);
			var inheritedAttributeIds = (await inheritedAttributeByAttributeIdTask.ConfigureAwait(false)).Keys;
			// Inherited attribute ids come first, in the dictionary's key order, followed by the
			// other inherited ids.
			IReadOnlyList<Guid> inheritedAttributeAndOtherIds = inheritedAttributeIds.Concat(await inheritedIdsInOrderTask.ConfigureAwait(false)).ToImmutableArray();

			// The null arguments leave parts of the change set empty. Inherited people, items,
			// interests, periods and root ids go here.
			var inheritedChangeSet = new ChangeSet(null, null, await inheritedItemAttributeEnumerationValueIdByAttributeEnumerationValueIdTask.ConfigureAwait(false), await inheritedItemAttributeInterestByPersonIdAndItemIdTask.ConfigureAwait(false), await inheritedItemByItemIdTask.ConfigureAwait(false), await inheritedPersonByPersonIdTask.ConfigureAwait(false), await inheritedItemAttributePeriodByPersonIdAndItemIdTask.ConfigureAwait(false), null, null, null, null, null, null, null, await inheritedItemRootIdsInOrderTask.ConfigureAwait(false), null);
			var inheritedAttributeChangeSet = new ChangeSet(await inheritedAttributeByAttributeIdTask.ConfigureAwait(false), await inheritedItemAttributeValueByCompositeKeyTask.ConfigureAwait(false), null, null, null, null, null, null, null, null, null, null, null, null, null, null);

			// The sets are merged in this order: inherited data, then inherited attributes and
			// values, then the team's own attributes and values. The team's own attribute data is
			// passed last.
			var mergedChangeSet = ChangeSet.Merge(inheritedChangeSet,
				inheritedAttributeChangeSet,
				new ChangeSet(await attributeByAttributeIdTask.ConfigureAwait(false), await itemAttributeValueByCompositeKeyTask.ConfigureAwait(false), null, null, null, null, null, null, null, null, null, null, null, null, null, null));

			// The person-item id pairs task is awaited last. It is the only result used directly
			// in this return statement.
			return new TeamTransactorParameters(teamNamesByTeamId, allIdsInOrder, inheritedIds, unreadItemIdsInOrder, unappliedItemAttributeIdsInOrder, unappliedAttributeIdsInOrder, inheritedEnumerationValueIdsInOrder, inheritedAttributeAndOtherIds, mergedChangeSet, login, name, memberPeriodWindowSeconds, membersCanCreateAttributes, membersCanCreateItems, membersCanDeleteAttributes, membersCanDeleteItems, membersCanReadAllItems, membersCanUpdateAttributes, membersCanUpdateItems, await personItemIdPairsTask.ConfigureAwait(false));
		}
	}
}
