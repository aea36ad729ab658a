using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Transport;
using Xunit;

namespace Quantum.Server.Data.Tests
{
    using Attribute = Quantum.Entities.Attribute;
    using ClientType = Quantum.Transport.ClientType;
    using Item = Quantum.Entities.Item;
    using Period = Quantum.Entities.Period;
    using Person = Quantum.Entities.Person;
    using Team = Quantum.Server.Data.Team;

    /// <summary>
    /// The backing store on a fresh SQLite file, initialized twice as two starts of the server do.
    /// </summary>
    public sealed class FreshStore : IAsyncLifetime
    {
        public EntityFrameworkBackingStore Store { get; } = new EntityFrameworkBackingStore();

        public async Task InitializeAsync()
        {
            File.Delete("Quantum.Server.Data.Tests.sqlite");
            await Store.InitializeAsync();
            await new EntityFrameworkBackingStore().InitializeAsync();
        }

        public Task DisposeAsync() => Task.CompletedTask;
    }

    public class BackingStoreTests : IClassFixture<FreshStore>
    {
        private readonly EntityFrameworkBackingStore _store;

        public BackingStoreTests(FreshStore fresh)
        {
            _store = fresh.Store;
        }

        [Fact]
        public async Task StartsOnAnEmptyDatabaseWithEveryMigrationAndTheLookupRows()
        {
            var migrator = new DbMigrator((DbMigrationsConfiguration)Activator.CreateInstance(typeof(TeamContext).Assembly.GetType("Quantum.Server.Migrations.Configuration"), true));
            Assert.Equal(new[] { "v1", "v2", "v2to3", "v3", "v4" }, migrator.GetDatabaseMigrations().OrderBy(id => id).Select(id => id.Substring(16)));
            Assert.Empty(migrator.GetPendingMigrations());
            // No model change the migrations miss, or Update would throw.
            migrator.Update();

            Assert.Equal(8, await _store.DirectQueryAsync(c => c.ClientTypes.CountAsync()));
            Assert.Equal("Web Sockets", await _store.DirectQueryAsync(c => c.ClientTransportTypes.Where(t => t.ClientTransportTypeId == (byte)Quantum.Server.ClientTransportType.WebSockets).Select(t => t.Name).SingleAsync()));
        }

        [Fact]
        public async Task ATeamsCommittedChangesLoadBack()
        {
            var teamId = await NewTeamAsync("acme");
            Guid itemId = Guid.NewGuid(), annId = Guid.NewGuid(), bobId = Guid.NewGuid(), periodId = Guid.NewGuid(), statusId = Guid.NewGuid(), openId = Guid.NewGuid(), ticketId = Guid.NewGuid();
            var start = new DateTime(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc);
            await _store.ApplyTeamChangesAsync(teamId, new ChangeSet(
                createOrUpdateAttributes: new Dictionary<Guid, Attribute> { [statusId] = new Attribute("Status", null, true), [ticketId] = new Attribute("Ticket") },
                createOrUpdateAttributeValues: new Dictionary<AttributeObjectCompositeKey, object> { [new AttributeObjectCompositeKey(statusId, itemId)] = openId, [new AttributeObjectCompositeKey(ticketId, itemId)] = "T-1" },
                createOrUpdateEnumerationValues: new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { [openId] = new AttributeCorrelation<EnumerationValue>(statusId, new EnumerationValue("Open")) },
                createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Report", "quarterly") },
                createOrUpdatePeople: new Dictionary<Guid, Person> { [annId] = new Person("Ann"), [bobId] = new Person("Bob") },
                createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [periodId] = new ItemPersonCorrelation<Period>(itemId, annId, new Period(start.AddHours(1), start, "draft")) },
                periodsStartTiming: new[] { periodId }),
                ImmutableHashSet<AttributeObjectCompositeKey>.Empty, ImmutableHashSet<Guid>.Empty, ImmutableHashSet<Guid>.Empty);
            await _store.CommitSupervisionAsync(new[] { (SuperviseeId: annId, SupervisorId: bobId) }, Enumerable.Empty<(Guid, Guid)>());

            var team = await new EntityFrameworkBackingStore().LoadTeamTransactorAsync(teamId, false);

            var loaded = team.InitializationChangeSet;
            Assert.Equal("Report", loaded.CreateOrUpdateItems[itemId].Name);
            Assert.Equal(new[] { "Ann", "Bob" }, loaded.CreateOrUpdatePeople.Values.Select(p => p.Name).OrderBy(n => n));
            Assert.Equal(start, loaded.CreateOrUpdatePeriods[periodId].CorrelatedEntity.Start);
            Assert.Equal(new[] { periodId }, loaded.PeriodsStartTiming);
            Assert.Equal(openId, loaded.CreateOrUpdateAttributeValues[new AttributeObjectCompositeKey(statusId, itemId)]);
            Assert.Equal("T-1", loaded.CreateOrUpdateAttributeValues[new AttributeObjectCompositeKey(ticketId, itemId)]);
            Assert.Equal(new[] { statusId }, team.EnumeratedAttributeIds);
            Assert.Equal((bobId, annId), team.SupervisoryRelationships.Single());
        }

        [Fact]
        public async Task APairedClientsPendingChangesLoadBack()
        {
            var teamId = await NewTeamAsync("globex");
            Guid annId = Guid.NewGuid(), itemId = Guid.NewGuid(), periodId = Guid.NewGuid(), pairedClientId = Guid.NewGuid();
            var start = new DateTime(2026, 2, 2, 8, 0, 0, DateTimeKind.Utc);
            await _store.ApplyTeamChangesAsync(teamId, new ChangeSet(
                createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Audit") },
                createOrUpdatePeople: new Dictionary<Guid, Person> { [annId] = new Person("Ann") },
                createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [periodId] = new ItemPersonCorrelation<Period>(itemId, annId, new Period(start.AddHours(1), start)) }),
                ImmutableHashSet<AttributeObjectCompositeKey>.Empty, ImmutableHashSet<Guid>.Empty, ImmutableHashSet<Guid>.Empty);
            await _store.CreatePairedClientTransactorAsync(annId, pairedClientId, "Laptop", ClientType.GrindstoneWindowsDesktop, start);

            await _store.CommitPairedClientPendingChangeSetAsync(pairedClientId, null,
                new PortableChangeSet(new ChangeSet(createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Audit") }, deletePeriods: new[] { periodId })),
                ImmutableHashSet<Guid>.Empty);
            var pairedClient = await _store.LoadPairedClientTransactorAsync(pairedClientId, ImmutableHashSet<Guid>.Empty);

            Assert.Equal("Laptop", pairedClient.Name);
            Assert.Equal(new[] { itemId }, pairedClient.PendingChangeSet.CreateOrUpdateItems.Keys);
            Assert.Equal(new[] { periodId }, pairedClient.PendingChangeSet.DeletePeriods);
        }

        [Fact]
        public async Task UsageCountsPeopleKeptAtLeastFourteenDays()
        {
            var teamId = await NewTeamAsync("initech");
            var inserted = DateTime.UtcNow.AddDays(-30);
            await _store.DirectCommitAsync(c =>
            {
                foreach (var (login, deleted) in new[] { ("kept", (DateTime?)null), ("left late", inserted.AddDays(20)), ("left early", inserted.AddDays(3)) })
                {
                    c.People.Add(new Data.Person { PersonId = Guid.NewGuid(), TeamId = teamId, InsertionTime = inserted, DeletionTime = deleted, Login = login, Name = login, Password = new byte[16], PasswordSalt = new byte[16] });
                }
                return Task.FromResult(true);
            });

            var usage = await Host.Current.FlowStacksManager.GetTeamsUsageAsync(new[] { teamId }, inserted.AddDays(-1), DateTime.UtcNow);

            Assert.Equal(2, usage[teamId]);
        }

        private async Task<Guid> NewTeamAsync(string login)
        {
            var teamId = Guid.NewGuid();
            await _store.DirectCommitAsync(c =>
            {
                c.Teams.Add(new Team { TeamId = teamId, InsertionTime = DateTime.UtcNow, Login = login, Name = login });
                return Task.FromResult(true);
            });
            return teamId;
        }
    }
}
