/*
 * Runs a caller-supplied query on a fresh context, awaiting it inside the using block so the
 * context stays open until the query finishes.
 */
using System;
using System.Threading.Tasks;
using Quantum.Server.Data;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task<T> DirectQueryAsync<T>( Func<TeamContext, Task<T>> query )
		{
			using( var context = CreateTeamContext() )
			{
				return await query( context ).ConfigureAwait( false );
			}
		}
	}
}
