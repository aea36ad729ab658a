/*
 * Soft-deletes a paired client by setting only its DeletionTime to the current UTC time. The row
 * is kept and updated in place through an attached stub, without being loaded first.
 */
using Quantum.Server.Data;
using Quantum.Transport;
using System;
using System.Collections.Immutable;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task DeletePairedClientAsync( Guid pairedClientId )
		{
			using( var context = CreateTeamContext() )
			{
				var pairedClient = new PairedClient
				{
					DeletionTime = DateTime.UtcNow,
					PairedClientId = pairedClientId
				};
				context.PairedClients.Attach( pairedClient );
				context.Entry( pairedClient ).Property( e => e.DeletionTime ).IsModified = true;

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}
	}
}
