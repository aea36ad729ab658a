/*
 * Inserts a new API access grant row for a team in one save, using the caller's grant id as the
 * key and the current UTC time as the insertion time.
 */
using Quantum.Server.Data;
using System;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task CreateApiAccessGrantAsync( Guid teamId, Guid apiAccessGrantId, string name )
		{
			using( var context = CreateTeamContext() )
			{
				context.ApiAccessGrants.Add( new ApiAccessGrant
				{
					ApiAccessGrantId = apiAccessGrantId,
					InsertionTime = DateTime.UtcNow,
					Name = name,
					TeamId = teamId
				} );
				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}
	}
}
