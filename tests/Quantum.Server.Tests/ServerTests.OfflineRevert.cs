using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;
using Item = Quantum.Entities.Item;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task AnItemDeletedOfflineAndByTheTeamIsGoneWhenTheSessionStartsWithoutOfflineChanges()
        {
            await TeamAsync("tyrell", "rick", "deckard");
            var itemId = Guid.NewGuid();
            var (_, other) = await PairedAsync("tyrell", "deckard");
            await other.StartSessionAsync(false);
            await other.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Voight-Kampff test") }));
            await other.WaitForChangesRoundtripAsync();

            var (core, agent) = await PairedAsync("tyrell", "rick");
            Assert.True((await core.SnapshotAsync()).Items.ContainsKey(itemId));
            await agent.StartOfflineSessionAsync(tryToReconnect: false);
            await agent.SendChangeSetAsync(new Quantum.Entities.ChangeSet(deleteItems: new[] { itemId }));
            await agent.EndSessionAsync();

            await other.SendChangeSetAsync(new Quantum.Entities.ChangeSet(deleteItems: new[] { itemId }));
            await other.WaitForChangesRoundtripAsync();
            await other.EndSessionAsync();

            await agent.StartSessionAsync(false);
            Assert.False((await core.SnapshotAsync()).Items.ContainsKey(itemId));
            await agent.EndSessionAsync();
        }
    }
}
