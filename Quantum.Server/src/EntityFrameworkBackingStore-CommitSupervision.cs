/*
 * Records changes to supervisor–supervisee pairs in a single save. Each added pair becomes a new
 * row, and all of them are stamped with one shared insertion time. Each removed pair is deleted
 * through a stub entity that carries only the two ids, so no row is read first.
 */
using Quantum.Server.Data;
using Quantum.Transport;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Configuration;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task CommitSupervisionAsync( IEnumerable<(Guid SuperviseeId, Guid SupervisorId)> addedRelationships,
			IEnumerable<(Guid SuperviseeId, Guid SupervisorId)> removedRelationships )
		{
			using( var context = CreateTeamContext() )
			{
				var membershipTime = DateTime.UtcNow;

				// Turning off change detection works here because every entity's state is set
				// explicitly by Add, Attach or Entry.
				context.Configuration.AutoDetectChangesEnabled = false;

				foreach( var (superviseeId, supervisorId) in addedRelationships )
				{
					context.SupervisoryRelationships.Add( new SupervisoryRelationship
					{
						InsertionTime = membershipTime,
						SuperviseeId = superviseeId,
						SupervisorId = supervisorId
					} );
				}

				foreach( var (superviseeId, supervisorId) in removedRelationships )
				{
					var supervisoryRelationship = new SupervisoryRelationship
					{
						SuperviseeId = superviseeId,
						SupervisorId = supervisorId
					};
					context.SupervisoryRelationships.Attach( supervisoryRelationship );
					// Marking the attached stub Deleted makes the save issue a DELETE for it.
					context.Entry( supervisoryRelationship ).State = System.Data.Entity.EntityState.Deleted;
				}

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}
	}
}
