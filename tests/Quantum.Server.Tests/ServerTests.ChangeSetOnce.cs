using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using Item = Quantum.Entities.Item;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task AChangeSetAClientSendsIsAppliedOnceThoughItsEchoArrivesBeforeTheUploadReturns()
        {
            var teamId = await TeamAsync("wonka", "charlie");
            var (_, agent) = await PairedAsync("wonka", "charlie");
            await agent.StartSessionAsync(false);

            await agent.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Item> { [Guid.NewGuid()] = new Item("Golden ticket") }));
            await agent.WaitForChangesRoundtripAsync();
            await Task.Delay(1000);
            await agent.EndSessionAsync();

            var log = File.ReadAllText(Path.Combine("GSS Example Text File Writer Plug-in", $"{teamId:N}.log"));
            Assert.Contains("created work item \"Golden ticket\"", log);
            Assert.DoesNotContain("updated work item", log);
        }
    }
}
