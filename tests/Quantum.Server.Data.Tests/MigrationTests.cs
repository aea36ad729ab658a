using System;
using System.Configuration;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using Quantum.Server.Data;
using Xunit;

namespace Quantum.Server.Data.Tests
{
    public class MigrationTests
    {
        private static string ConnectionString => ConfigurationManager.ConnectionStrings["TeamContext"].ConnectionString;

        private static DbMigrator NewMigrator()
            => new DbMigrator((DbMigrationsConfiguration)Activator.CreateInstance(typeof(TeamContext).Assembly.GetType("Quantum.Server.Migrations.Configuration"), true));

        [Fact]
        public void MigratesAnEmptyDatabaseToTheModel()
        {
            File.Delete("Quantum.Server.Data.Tests.sqlite");

            var migrator = NewMigrator();
            Assert.Equal(new[] { "v1", "v2", "v2to3", "v3", "v4" }, migrator.GetPendingMigrations().Select(id => id.Substring(16)));
            migrator.Update();

            // Nothing pending, and no model change the migrations miss (Update would throw).
            var again = NewMigrator();
            Assert.Empty(again.GetPendingMigrations());
            again.Update();

            var team = new Team { TeamId = Guid.NewGuid(), InsertionTime = DateTime.UtcNow, Login = "acme", Name = "Acme", MemberPeriodWindowSeconds = 90, MembersCanCreateItems = true };
            using (var context = new TeamContext(ConnectionString))
            {
                context.Teams.Add(team);
                context.SaveChanges();
            }
            using (var context = new TeamContext(ConnectionString))
            {
                var loaded = context.Teams.Single(t => t.TeamId == team.TeamId);
                Assert.Equal("Acme", loaded.Name);
                Assert.Equal(TimeSpan.FromSeconds(90), loaded.MemberPeriodWindow);
                Assert.True(loaded.MembersCanCreateItems);
                Assert.Equal(DateTimeKind.Utc, loaded.InsertionTime.Kind);
            }
        }
    }
}
