using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Transport;
using Xunit;

namespace Quantum.Transport.Tests
{
    public class OfflineSessionTests
    {
        static readonly Guid PersonId = Guid.NewGuid();

        static async Task<(Core Core, TeamAgentTransactor Agent)> ConnectAgentAsync(TeamAgentTransactorParameters parameters)
        {
            var core = (Core)await new Core().StartFlowStackAsync();
            parameters.PairedClientId = Guid.NewGuid();
            parameters.Url = "http://127.0.0.1:1/";
            var agent = await core.ConnectAsync(new TeamAgentTransactor(parameters) { PersonId = PersonId });
            return (core, agent);
        }

        static ChangeSet CreateItem(Guid itemId) =>
            new ChangeSet(createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Write the report") });

        [Fact]
        public async Task OfflineChangesReachTheFrameWhenTheSessionEnds()
        {
            var (core, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters { AdminIds = new[] { PersonId } });
            var itemId = Guid.NewGuid();

            await agent.StartOfflineSessionAsync(tryToReconnect: false);
            Assert.True(agent.IsOffline);
            await agent.SendChangeSetAsync(CreateItem(itemId));
            await agent.EndSessionAsync();

            Assert.False(agent.IsOffline);
            Assert.Equal("Write the report", (await core.SnapshotAsync()).Items[itemId].Name);
            Assert.Equal(new[] { itemId }, (await agent.IndexedSnapshotAsync()).Items.Keys);

            await agent.DisconnectAsync();
            Assert.Equal(TransportStatus.Disconnected, agent.Status);
        }

        [Fact]
        public async Task AChangeSetThatIsQueuedIsReportedAsSent()
        {
            var (_, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters { AdminIds = new[] { PersonId } });

            await agent.StartOfflineSessionAsync(tryToReconnect: false);

            Assert.True(await agent.SendChangeSetAsync(CreateItem(Guid.NewGuid())));
        }

        [Fact]
        public async Task GoingOfflineClosesThePersonsTimedPeriodAtTheClipAwayTime()
        {
            var (core, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters { AdminIds = new[] { PersonId } });
            var itemId = Guid.NewGuid();
            var periodId = Guid.NewGuid();
            var start = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);
            await core.ApplyChangesAsync(new ChangeSet(
                createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Write the report") },
                createOrUpdatePeople: new Dictionary<Guid, Person> { [PersonId] = new Person("Ada") },
                createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [periodId] = new ItemPersonCorrelation<Period>(itemId, PersonId, new Period(start, start)) },
                periodsStartTiming: new[] { periodId }));

            await agent.StartOfflineSessionAsync(PersonId, start.AddMinutes(90).AddMilliseconds(400), tryToReconnect: false);

            var frame = await core.SnapshotAsync();
            Assert.Equal(start.AddMinutes(90), frame.Periods[periodId].CorrelatedEntity.End);
            Assert.Empty(frame.PeriodsTiming);
        }

        [Fact]
        public async Task GoingOfflineWithoutAClipAwayTimeKeepsThePeriodTimed()
        {
            var (core, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters { AdminIds = new[] { PersonId } });
            var itemId = Guid.NewGuid();
            var periodId = Guid.NewGuid();
            var start = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);
            await core.ApplyChangesAsync(new ChangeSet(
                createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Write the report") },
                createOrUpdatePeople: new Dictionary<Guid, Person> { [PersonId] = new Person("Ada") },
                createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [periodId] = new ItemPersonCorrelation<Period>(itemId, PersonId, new Period(start, start)) },
                periodsStartTiming: new[] { periodId }));

            await agent.StartOfflineSessionAsync(PersonId, tryToReconnect: false);

            Assert.True(agent.IsOffline);
            Assert.Equal(new[] { periodId }, (await core.SnapshotAsync()).PeriodsTiming);
        }

        [Fact]
        public async Task AMemberWhoMayNotCreateItemsHasTheChangeSetRejected()
        {
            var (core, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters { MembersCanCreateItems = false });
            ChangesApplicationRejectedEventArgs rejection = null;
            agent.ChangesApplicationRejected += (sender, e) => rejection = e;

            await agent.StartOfflineSessionAsync(tryToReconnect: false);
            await agent.SendChangeSetAsync(CreateItem(Guid.NewGuid()));
            await agent.EndSessionAsync();

            Assert.Equal(ChangeSetRejectionReason.SecurityViolationRightNow, rejection.Reason);
            Assert.Empty((await core.SnapshotAsync()).Items);
        }
    }
}
