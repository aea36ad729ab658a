/*
 * Inserts a client session row for a paired client, recording the text form of the IP address, the
 * optional transport type and the current UTC time.
 */
using Quantum.Server.Data;
using System;
using System.Net;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task CreateClientSessionTransactorAsync( Guid pairedClientId, Guid clientSessionId, IPAddress ipAddress, ClientTransportType? clientTransportType = null )
		{
			using( var context = CreateTeamContext() )
			{
				context.ClientSessions.Add( new ClientSession
				{
					ClientSessionId = clientSessionId,
					ClientTransportTypeId = (byte?)clientTransportType,
					InsertionTime = DateTime.UtcNow,
					IpAddress = ipAddress.ToString(),
					PairedClientId = pairedClientId,
					Start = DateTime.UtcNow
				} );

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}
	}
}
