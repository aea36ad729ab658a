using System;
using System.Threading.Tasks;
using Quantum.Server.Data;
using Quantum.Transport;
using ClientType = Quantum.Transport.ClientType;

namespace Quantum.Server
{
    /// <summary>
    /// An implementation of a <see cref="BackingStore"/> which uses Entity Framework.
    /// </summary>
    public partial class EntityFrameworkBackingStore : BackingStore
    {
        /// <summary>
        /// Marks the <see cref="ClientSession"/> as ended; this should be performed when terminating a session.
        /// </summary>
        /// <param name="clientSessionId">The <see cref="Guid"/> identifying the <see cref="ClientSession"/> which was terminated.</param>
        public override async Task UnloadClientSessionTransactorAsync(Guid clientSessionId)
        {
            using (TeamContext context = CreateTeamContext())
            {
                var clientSession = new ClientSession {ClientSessionId = clientSessionId, End = DateTime.UtcNow};
                // Attaching a stub avoids a read round-trip: the row is updated by key without
                // loading it first, so if no session has this id the save fails instead of
                // inserting.
                context.ClientSessions.Attach( clientSession );
                // Only End is flagged modified, so the UPDATE touches that one column and the
                // stub's default values never overwrite the stored row.
                context.Entry( clientSession ).Property( en => en.End ).IsModified = true;

                await context.SaveChangesAsync().ConfigureAwait( continueOnCapturedContext: false );
            }
        }

        public override async Task CreatePairedClientTransactorAsync( Guid personId, Guid pairedClientId, string name, ClientType? clientType, DateTime lastSync )
        {
            using (TeamContext context = CreateTeamContext())
            {
                context.PairedClients.Add(
                    new PairedClient
                    {
                        PairedClientId = pairedClientId,
                        PersonId = personId,
                        Name = name,
                        ClientTypeId = clientType != null ? (byte?)clientType : null,
                        InsertionTime = DateTime.UtcNow,
                        LastSync = lastSync,
                        ForceRefreshOnNextConnect = true
                    } );

                await context.SaveChangesAsync().ConfigureAwait( continueOnCapturedContext: false );
            }
        }
    }
}
