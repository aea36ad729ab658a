/*
 * Reads from the team database what is needed to build a person's transactor, plus the supervisory
 * links involving a set of people. Each method opens its own context with CreateTeamContext,
 * projects only the columns it needs, and disposes the context before returning. People and paired
 * clients with a DeletionTime set are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Quantum.Entities;
using Attribute = Quantum.Entities.Attribute;
using Server = Quantum.Server.Data;

namespace Quantum.Server
{
    public partial class EntityFrameworkBackingStore : BackingStore
    {
        public override async Task<PersonTransactorParameters> LoadPersonTransactorAsync(Guid personId)
        {
            using (var db = CreateTeamContext())
            {
                // FirstOrDefaultAsync yields null when no undeleted person has this id, which
                // leads to the exception below.
                var result = await db.People
                    .Where(p => p.PersonId == personId && p.DeletionTime == null)
                    .Select(p => new
                    {
                        p.IsAdmin,
                        p.IsEnabled,
                        p.Login,
                        p.Password,
                        p.PasswordRounds,
                        p.PasswordSalt,
                    })
                    .FirstOrDefaultAsync()
                    .ConfigureAwait(false);

                if (result == null)
                    throw new InvalidOperationException("Could not find person");

                // This collects the ids of the person's undeleted pairings; it runs synchronously
                // on the same context.
                var pairedClients = db.PairedClients.Where(pc => pc.PersonId == personId && pc.DeletionTime == null).Select(pc => pc.PairedClientId).ToList();

                return new PersonTransactorParameters(
                    result.IsAdmin,
                    result.IsEnabled,
                    result.Login,
                    pairedClients,
                    result.Password,
                    result.PasswordRounds,
                    result.PasswordSalt
                );
            }
        }


        public override async Task<IEnumerable<(Guid SuperviseeId, Guid SupervisorId)>> LoadSupervisoryRelationshipsAsync(IEnumerable<Guid> forPersonIds)
        {
            using (var db = CreateTeamContext())
            {
                // A relationship is returned when any listed person is either the supervisee or
                // the supervisor.
                var supervisoryRelationships = await db.SupervisoryRelationships.Where(sr => forPersonIds.Contains(sr.SuperviseeId) || forPersonIds.Contains(sr.SupervisorId)).Select(sr => new { sr.SuperviseeId, sr.SupervisorId }).ToListAsync().ConfigureAwait(false);
                // C# tuple literals cannot appear in expression trees, so the tuples are built in
                // memory after the list is loaded.
                return supervisoryRelationships.Select(sr => (sr.SuperviseeId, sr.SupervisorId));
            }
        }
    }
}
