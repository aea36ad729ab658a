/*
 * Updates chosen team columns without loading the team. Each method builds a stub Team holding the
 * key and the new values, attaches it as unchanged, marks just those properties modified and
 * saves, so EF writes only those columns. Other stub properties keep their defaults but are never
 * written.
 */
using Quantum.Server.Data;
using System;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task CommitTeamLoginAsync( Guid teamId, string login )
		{
			using( var context = CreateTeamContext() )
			{
				var team = new Team { TeamId = teamId, Login = login };
				context.Teams.Attach( team );
				// Without this mark the attached entity stays Unchanged and SaveChangesAsync
				// writes nothing. With it, only Login is set, so the team's stored Name, for
				// example, is kept.
				context.Entry( team ).Property( e => e.Login ).IsModified = true;

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}

		public override async Task CommitTeamNameAsync( Guid teamId, string name )
		{
			using( var context = CreateTeamContext() )
			{
				var team = new Team { TeamId = teamId, Name = name };
				context.Teams.Attach( team );
				// Only Name is written; Login and the permission columns stay as stored.
				context.Entry( team ).Property( e => e.Name ).IsModified = true;

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}

		public override async Task CommitTeamPermissionsAsync( Guid teamId, int? memberPeriodWindowSeconds, bool membersCanCreateAttributes,
			bool membersCanCreateItems, bool membersCanDeleteAttributes, bool membersCanDeleteItems, bool membersCanReadAllItems,
			bool membersCanUpdateAttributes, bool membersCanUpdateItems )
		{
			using( var context = CreateTeamContext() )
			{
				var team = new Team
				{
					TeamId = teamId,
					MemberPeriodWindowSeconds = memberPeriodWindowSeconds,
					MembersCanCreateAttributes = membersCanCreateAttributes,
					MembersCanCreateItems = membersCanCreateItems,
					MembersCanDeleteAttributes = membersCanDeleteAttributes,
					MembersCanDeleteItems = membersCanDeleteItems,
					MembersCanReadAllItems = membersCanReadAllItems,
					MembersCanUpdateAttributes = membersCanUpdateAttributes,
					MembersCanUpdateItems = membersCanUpdateItems
				};
				context.Teams.Attach( team );

				// All eight permission columns are marked, including MemberPeriodWindowSeconds, so
				// passing null for it writes NULL rather than keeping the stored value.
				var teamEntry = context.Entry( team );
				teamEntry.Property( e => e.MemberPeriodWindowSeconds ).IsModified = true;
				teamEntry.Property( e => e.MembersCanCreateAttributes ).IsModified = true;
				teamEntry.Property( e => e.MembersCanCreateItems ).IsModified = true;
				teamEntry.Property( e => e.MembersCanDeleteAttributes ).IsModified = true;
				teamEntry.Property( e => e.MembersCanDeleteItems ).IsModified = true;
				teamEntry.Property( e => e.MembersCanReadAllItems ).IsModified = true;
				teamEntry.Property( e => e.MembersCanUpdateAttributes ).IsModified = true;
				teamEntry.Property( e => e.MembersCanUpdateItems ).IsModified = true;

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}

	}
}
