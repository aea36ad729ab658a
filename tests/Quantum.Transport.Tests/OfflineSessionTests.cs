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

            await agent.StartOfflineAsync(tryToReconnect: false);
            Assert.True(agent.IsOffline);
            await agent.SendChangeSetAsync(CreateItem(itemId));
            await agent.EndSessionAsync();

            Assert.False(agent.IsOffline);
            Assert.Equal("Write the report", (await core.SnapshotAsync()).Items[itemId].Name);
            Assert.Equal(new[] { itemId }, (await agent.IndexedSnapshotAsync()).Items.Keys);
        }

        [Fact]
        public async Task AFailedReconnectWhileOfflineIsReportedAsACommunicationError()
        {
            var (core, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters());
            var reported = new TaskCompletionSource<CommunicationErrorEventArgs>();
            agent.CommunicationError += (sender, e) => reported.TrySetResult(e);

            await agent.StartOfflineAsync();

            Assert.Same(reported.Task, await Task.WhenAny(reported.Task, Task.Delay(10000)));
            Assert.NotNull(reported.Task.Result.Exception);
            Assert.True(agent.IsOffline);
        }

        [Fact]
        public async Task AMemberWhoMayNotCreateItemsHasTheChangeSetRejected()
        {
            var (core, agent) = await ConnectAgentAsync(new TeamAgentTransactorParameters { MembersCanCreateItems = false });
            ChangesApplicationRejectedEventArgs rejection = null;
            agent.ChangesApplicationRejected += (sender, e) => rejection = e;

            await agent.StartOfflineAsync(tryToReconnect: false);
            await agent.SendChangeSetAsync(CreateItem(Guid.NewGuid()));
            await agent.EndSessionAsync();

            Assert.Equal(ChangeSetRejectionReason.SecurityViolationRightNow, rejection.Reason);
            Assert.Empty((await core.SnapshotAsync()).Items);
        }
    }
}
