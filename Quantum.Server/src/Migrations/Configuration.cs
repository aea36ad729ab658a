/*
 * Configures Entity Framework migrations for TeamContext, with automatic migrations turned off.
 */
using System.Configuration;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using Quantum.Server.Data;

namespace Quantum.Server.Migrations
{
	internal sealed class Configuration : DbMigrationsConfiguration<TeamContext>
	{
		public Configuration()
		{
			AutomaticMigrationsEnabled = false;

			// Targets the SQL Server provider, using the TeamContext connection string from
			// configuration.
			TargetDatabase = new DbConnectionInfo(ConfigurationManager.ConnectionStrings["TeamContext"].ConnectionString, "System.Data.SqlClient");
		}
	}
}
