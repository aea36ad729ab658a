using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Quantum.Transport;
using Xunit;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task PairingInTheCloudFindsATeamThatIsNotLoadedWhateverTheCaseOfItsLogin()
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = await TeamAsync("aperture", "glados");
            Assert.True(await plexus.UnloadTeamTransactorAsync(teamId, DisconnectReason.ApiUnload));

            var paired = await plexus.PairClientInCloudAsync("Aperture", "glados", "secret", "Desk", ClientType.GrindstoneWindowsDesktop);

            Assert.NotEqual(Guid.Empty, paired.PairedClientId);
        }

        [Fact]
        public async Task AClientThatPairedCanStartASessionMoreThanASecondLater()
        {
            await TeamAsync("weyland", "ripley");
            var (_, agent) = await PairedAsync("weyland", "ripley");

            await Task.Delay(1500);
            await agent.StartSessionAsync(false);

            Assert.True(agent.IsSessionActive);
            await agent.EndSessionAsync();
        }

        [Fact]
        public async Task ATeammatesItemReachesAClientWhoseServerChangesProcessorFirstRanBeforeItsTimerWasKept()
        {
            await TeamAsync("soylent", "sarah", "kyle");
            var (_, other) = await PairedAsync("soylent", "kyle");
            var (core, agent) = await PairedAsync("soylent", "sarah");
            var itemId = Guid.NewGuid();
            // A busy machine may run a timer that is due at once before its constructor returns.
            var timers = Entanglement.TimerTimeSpanConstructor;
            Entanglement.TimerTimeSpanConstructor = (callback, state, dueTime, period) =>
            {
                if (dueTime == TimeSpan.Zero) callback(state);
                return timers(callback, state, dueTime == TimeSpan.Zero ? TimeSpan.FromMilliseconds(-1) : dueTime, period);
            };
            try { await agent.StartSessionAsync(false); }
            finally { Entanglement.TimerTimeSpanConstructor = timers; }

            await other.StartSessionAsync(false);
            await other.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [itemId] = new Quantum.Entities.Item("Chip") }));
            await other.WaitForChangesRoundtripAsync();
            for (var i = 0; i < 100 && !(await core.SnapshotAsync()).Items.ContainsKey(itemId); i++)
                await Task.Delay(100);

            Assert.True((await core.SnapshotAsync()).Items.ContainsKey(itemId));
            await agent.EndSessionAsync();
            await other.EndSessionAsync();
        }

        [Fact]
        public async Task AChangeSetRejectedInAClientSessionReachesTheCaller()
        {
            var plexus = Host.Current.FlowStacksManager;
            var (_, clientSessionId, apiKey) = await GrantedTeamAsync("blackmesa", "gordon");
            var gordonId = (await plexus.ApiSnapshotAsync(apiKey)).People.Single().Key;

            await Assert.ThrowsAsync<ChangeSetRejectedException>(() => plexus.ApplyChangesViaClientSessionAsync(clientSessionId,
                new PortableChangeSet(new Quantum.Entities.ChangeSet(deletePeople: new[] { gordonId }))));
        }

        [Fact]
        public async Task TheGraphApiListsNoValuesOfANewAttributeAndKeepsAPeriodOnItsRouteItem()
        {
            var plexus = Host.Current.FlowStacksManager;
            var (_, _, apiKey) = await GrantedTeamAsync("massive", "chell");
            var chellId = (await plexus.ApiSnapshotAsync(apiKey)).People.Single().Key;
            Guid attributeId = Guid.NewGuid(), itemId = Guid.NewGuid(), otherItemId = Guid.NewGuid(), periodId = Guid.NewGuid();
            StringContent Json(string body) => new StringContent(body, Encoding.UTF8, "application/json");

            using (var client = new HttpClient())
            {
                await client.PutAsync($"http://127.0.0.1:8734/graph/attributes/{attributeId}?api_key={apiKey}", Json("{\"name\":\"Client\",\"isEnumeration\":true}"));
                Assert.Equal("[]", await client.GetStringAsync($"http://127.0.0.1:8734/graph/attributes/{attributeId}/values?api_key={apiKey}"));
                Assert.Equal("{}", await client.GetStringAsync($"http://127.0.0.1:8734/graph/attributes/{attributeId}/enumerationValues?api_key={apiKey}"));

                await client.PutAsync($"http://127.0.0.1:8734/graph/items/{itemId}?api_key={apiKey}", Json("{\"name\":\"Test chamber\"}"));
                await client.PutAsync($"http://127.0.0.1:8734/graph/items/{otherItemId}?api_key={apiKey}", Json("{\"name\":\"Incinerator\"}"));
                var put = await client.PutAsync($"http://127.0.0.1:8734/graph/items/{itemId}/periodsByPerson/{chellId}/{periodId}?api_key={apiKey}",
                    Json($"{{\"itemId\":\"{otherItemId}\",\"start\":\"2026-01-05T09:00:00Z\",\"end\":\"2026-01-05T10:00:00Z\"}}"));
                Assert.Equal(HttpStatusCode.Created, put.StatusCode);
            }

            Assert.Equal(itemId, (await plexus.ApiSnapshotAsync(apiKey)).Periods[periodId].ItemId);
        }

        [Fact]
        public async Task AnUpdateOfAnItemTheTeamDeletedIsRejectedInAClientSession()
        {
            var plexus = Host.Current.FlowStacksManager;
            var (_, clientSessionId, _) = await GrantedTeamAsync("dunder", "dwight");
            var itemId = Guid.NewGuid();
            PortableChangeSet Named(string name) => new PortableChangeSet(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [itemId] = new Quantum.Entities.Item(name) }));
            await plexus.ApplyChangesViaClientSessionAsync(clientSessionId, Named("Paper"));
            await plexus.ApplyChangesViaClientSessionAsync(clientSessionId, new PortableChangeSet(new Quantum.Entities.ChangeSet(deleteItems: new[] { itemId })));

            await Assert.ThrowsAsync<ChangeSetRejectedException>(() => plexus.ApplyChangesViaClientSessionAsync(clientSessionId, Named("Cardstock")));
        }

        [Fact]
        public async Task AClientWithOfflineChangesStartsItsSessionAndReceivesATeammatesItemMadeMeanwhile()
        {
            await TeamAsync("vandelay", "kramer", "dwight");
            Guid offlineItemId = Guid.NewGuid(), teammatesItemId = Guid.NewGuid();
            var (_, other) = await PairedAsync("vandelay", "dwight");
            var (core, agent) = await PairedAsync("vandelay", "kramer");
            await agent.StartOfflineSessionAsync(tryToReconnect: false);
            await agent.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [offlineItemId] = new Quantum.Entities.Item("Latex") }));
            await agent.EndSessionAsync();

            await other.StartSessionAsync(false);
            await other.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [teammatesItemId] = new Quantum.Entities.Item("Import") }));
            await other.WaitForChangesRoundtripAsync();

            await agent.StartSessionAsync(true);
            Assert.True((await core.SnapshotAsync()).Items.ContainsKey(teammatesItemId));
            await agent.EndSessionAsync();
            await other.EndSessionAsync();
        }

        [Fact]
        public async Task WhenAClientsOfflineChangesAreRejectedItGetsTheEnumerationValueMadeMeanwhileAndTheItemItDeletedBack()
        {
            await TeamAsync("initrode", "milton", "kramer");
            Guid itemId = Guid.NewGuid(), deletedItemId = Guid.NewGuid();
            var (_, other) = await PairedAsync("initrode", "kramer");
            await other.StartSessionAsync(false);
            await other.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [itemId] = new Quantum.Entities.Item("Stapler"), [deletedItemId] = new Quantum.Entities.Item("Basement") }));
            await other.WaitForChangesRoundtripAsync();
            await other.EndSessionAsync();

            var (core, agent) = await PairedAsync("initrode", "milton");
            await agent.StartOfflineSessionAsync(tryToReconnect: false);
            await agent.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [itemId] = new Quantum.Entities.Item("Red stapler") }, deleteItems: new[] { deletedItemId }));
            await agent.EndSessionAsync();

            Guid attributeId = Guid.NewGuid(), valueId = Guid.NewGuid();
            await other.StartSessionAsync(false);
            await other.SendChangeSetAsync(new Quantum.Entities.ChangeSet(deleteItems: new[] { itemId },
                createOrUpdateAttributes: new Dictionary<Guid, Quantum.Entities.Attribute> { [attributeId] = new Quantum.Entities.Attribute("Floor", isEnumeration: true) },
                createOrUpdateEnumerationValues: new Dictionary<Guid, Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>> { [valueId] = new Quantum.Entities.AttributeCorrelation<Quantum.Entities.EnumerationValue>(attributeId, new Quantum.Entities.EnumerationValue("Basement")) }));
            await other.WaitForChangesRoundtripAsync();
            await other.EndSessionAsync();

            await agent.StartSessionAsync(true);
            var snapshot = await core.SnapshotAsync();
            Assert.True(snapshot.EnumerationValues.ContainsKey(valueId));
            Assert.True(snapshot.Items.ContainsKey(deletedItemId));
            await agent.EndSessionAsync();
        }
    }
}
