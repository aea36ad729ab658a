using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Quantum.Server.Api.Client;
using Quantum.Transport;
using Xunit;
using Item = Quantum.Entities.Item;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task AChangeSetAClientSendsIsAppliedOnceThoughItsEchoArrivesBeforeTheUploadReturns()
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = Guid.NewGuid();

            await plexus.PostTeamAsync(teamId, new Team { Login = "wonka", Name = "Wonka" });
            await plexus.PostUserAsync(teamId, Guid.NewGuid(), new User { Login = "charlie", Name = "Charlie", Password = "secret", IsEnabled = true, IsAdmin = true });
            var core = (Quantum.Transport.Core)await new Quantum.Transport.Core().StartFlowStackAsync();
            var agent = await core.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = "http://127.0.0.1:8734/" }));
            await agent.PairWithCloudAsync("wonka", "charlie", "secret", "Desk", ClientType.GrindstoneWindowsDesktop);
            await agent.EndSessionAsync();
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
