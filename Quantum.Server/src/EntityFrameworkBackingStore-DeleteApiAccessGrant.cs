/*
 * Soft-deletes an API access grant. A stub holding the grant id and the current UTC time is
 * attached, and only DeletionTime is marked modified, so the row stays and no other column is
 * written.
 */
using Quantum.Server.Data;
using System;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task DeleteApiAccessGrantAsync( Guid apiAccessGrantId )
		{
			using( var context = CreateTeamContext() )
			{
				var apiAccessGrant = new ApiAccessGrant
				{
					ApiAccessGrantId = apiAccessGrantId,
					DeletionTime = DateTime.UtcNow
				};
				context.ApiAccessGrants.Attach( apiAccessGrant );
				context.Entry( apiAccessGrant ).Property( e => e.DeletionTime ).IsModified = true;
				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}
	}
}
