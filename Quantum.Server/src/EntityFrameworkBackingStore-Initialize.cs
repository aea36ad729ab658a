/*
 * Prepares the database at startup. CheckMigration runs first on a thread-pool thread; then the
 * client type and client transport type lookup tables are made to match two in-code dictionaries.
 * Each entry is looked up by its enum value cast to byte: a missing row is added, and an existing
 * row has its name overwritten. All inserts and renames are written in one final save, and rows
 * whose ids are not in the dictionaries are left alone.
 */
using Quantum.Transport;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		public override async Task InitializeAsync()
		{
			// This is awaited before any context is created, so the lookup queries below run only
			// after CheckMigration has finished.
			await Task.Run( CheckMigration ).ConfigureAwait( false );

			using( var context = CreateTeamContext() )
			{
				var clientTypesToPopulate = new Dictionary<ClientType, string>
				{
					[ ClientType.GrindstoneWindowsDesktop ] = "Grindstone 4 for Windows",
					[ ClientType.GrindstoneMobile ] = "Grindstone 4 for Mobile",
					[ ClientType.GrindstoneAndroid ] = "Grindstone 4 for Android",
					[ ClientType.GrindstoneAndroidPhone ] = "Grindstone 4 for Android (Phone)",
					[ ClientType.GrindstoneAndroidTablet ] = "Grindstone 4 for Android (Tablet)",
					[ ClientType.GrindstoneIos ] = "Grindstone 4 for iOS",
					[ ClientType.GrindstoneIosPhone ] = "Grindstone 4 for iPhone",
					[ ClientType.GrindstoneIosTablet ] = "Grindstone 4 for iPad"
				};
				foreach( var clientType in clientTypesToPopulate )
				{
					var clientTypeEntity = await context.ClientTypes.FirstOrDefaultAsync( ct => ct.ClientTypeId == (byte)clientType.Key )
						.ConfigureAwait( false );
					if( clientTypeEntity == null )
					{
						context.ClientTypes.Add( new Data.ClientType
						{
							ClientTypeId = (byte)clientType.Key,
							Name = clientType.Value
						} );
					}
					else
					{
						// Change detection is left on in this context, so the save below picks up
						// this edit to a tracked entity.
						clientTypeEntity.Name = clientType.Value;
					}
				}

				var clientTransportTypesToPopulate = new Dictionary<ClientTransportType, string>
				{
					[ ClientTransportType.LongPolling ] = "Long Polling",
					[ ClientTransportType.ForeverFrame ] = "Forever Frame",
					[ ClientTransportType.ServerSentEvents ] = "Server Sent Events",
					[ ClientTransportType.WebSockets ] = "Web Sockets"
				};

				foreach( var clientTransportType in clientTransportTypesToPopulate )
				{
					var clientTransportTypeEntity = await context.ClientTransportTypes.FirstOrDefaultAsync( ct => ct.ClientTransportTypeId == (byte)clientTransportType.Key )
						.ConfigureAwait( false );
					if( clientTransportTypeEntity == null )
					{
						context.ClientTransportTypes.Add( new Data.ClientTransportType
						{
							ClientTransportTypeId = (byte)clientTransportType.Key,
							Name = clientTransportType.Value
						} );
					}
					else
					{
						clientTransportTypeEntity.Name = clientTransportType.Value;
					}
				}

				await context.SaveChangesAsync().ConfigureAwait( false );
			}
		}
	}
}
