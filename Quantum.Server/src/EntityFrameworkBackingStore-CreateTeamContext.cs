/*
 * Builds a new TeamContext from the "TeamContext" connection string in the application
 * configuration, which is read again on every call. Each caller owns the returned context and
 * disposes it in a using block.
 */
using Quantum.Server.Data;
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Runtime.Remoting;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		private TeamContext CreateTeamContext()
		{
			var connectionString = ConfigurationManager.ConnectionStrings[ "TeamContext" ]?.ConnectionString;
			if( connectionString == null )
			{
				throw new InvalidOperationException( "TeamContext connection string was not found" );
			}

			return new TeamContext( connectionString );
		}
	}
}
