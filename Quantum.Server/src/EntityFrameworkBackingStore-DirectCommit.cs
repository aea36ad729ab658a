/*
 * Runs a caller-supplied action on a fresh context and saves its changes only when the action
 * returns true. When it returns false, the changes are dropped as the context is disposed.
 */
using System;
using System.Threading.Tasks;
using Quantum.Server.Data;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task DirectCommitAsync( Func<TeamContext, Task<bool>> action )
		{
			using( var context = CreateTeamContext() )
			{
				var saveChanges = await action( context ).ConfigureAwait( false );
				if( saveChanges )
				{
					await context.SaveChangesAsync().ConfigureAwait( false );
				}
			}
		}
	}
}
