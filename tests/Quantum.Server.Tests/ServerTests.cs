using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Quantum.Server.Api.Client;
using Quantum.Transport;
using Xunit;

namespace Quantum.Server.Tests
{
    /// <summary>
    /// Starts Host.Current (web services on 127.0.0.1:8734, the engine on a fresh SQLite file, the
    /// example plug-ins of App.config loaded)
    /// once for the tests, and stops it after them.
    /// </summary>
    public sealed class RunningHost : IAsyncLifetime
    {
        public async Task InitializeAsync()
        {
            File.Delete("Quantum.Server.Tests.sqlite");
            // The plug-ins write under the local data folder: here, the test output folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.GetCurrentDirectory());
            await Host.Current.StartAsync();
        }

        public Task DisposeAsync() => Host.Current.StopAsync();
    }

    public partial class ServerTests : IClassFixture<RunningHost>
    {
        /// <summary>A new team of the login with an administrator of each login given (password "secret"); the team's id.</summary>
        private static async Task<Guid> TeamAsync(string teamLogin, params string[] administrators)
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = Guid.NewGuid();
            await plexus.PostTeamAsync(teamId, new Team { Login = teamLogin, Name = teamLogin });
            foreach (var login in administrators)
                await plexus.PostUserAsync(teamId, Guid.NewGuid(), new User { Login = login, Name = login, Password = "secret", IsEnabled = true, IsAdmin = true });
            return teamId;
        }

        /// <summary>
        /// A client of the person on a core of its own, paired with the team through TeamAgentTransactor;
        /// pairing leaves the transactor offline and ending that session clears it, so a session can start.
        /// </summary>
        private static async Task<(Quantum.Transport.Core Core, TeamAgentTransactor Agent)> PairedAsync(string teamLogin, string personLogin, string device = "Desk")
        {
            var core = (Quantum.Transport.Core)await new Quantum.Transport.Core().StartFlowStackAsync();
            var agent = await core.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = "http://127.0.0.1:8734/" }));
            await agent.PairWithCloudAsync(teamLogin, personLogin, "secret", device, ClientType.GrindstoneWindowsDesktop);
            await agent.EndSessionAsync();
            return (core, agent);
        }

        [Fact]
        public async Task InstanceModeAnswersTheConfiguredServiceMode()
        {
            using (var client = new HttpClient())
            {
                var body = await client.GetStringAsync("http://127.0.0.1:8734/instance/mode");

                Assert.Equal(((int)ServiceMode.Server).ToString(), body);
            }
        }

        [Fact]
        public async Task WithoutLicenceASecondSessionOfAPersonIsRefusedASeat()
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = Guid.NewGuid();

            await plexus.PostTeamAsync(teamId, new Team { Login = "acme", Name = "Acme" });
            await plexus.PostUserAsync(teamId, Guid.NewGuid(), new User { Login = "ann", Name = "Ann", Password = "secret", IsEnabled = true, IsAdmin = true });
            var paired = await plexus.PairClientInCloudAsync("acme", "ann", "secret", "Laptop", ClientType.GrindstoneWindowsDesktop);

            var first = await plexus.StartClientSessionAsync(paired.PairedClientId, IPAddress.Loopback, 4, ClientTransportType.LongPolling, null, null, null);
            Assert.NotEqual(Guid.Empty, first.ClientSessionId);

            await Assert.ThrowsAsync<MaximumPeopleOnlineException>(
                () => plexus.StartClientSessionAsync(paired.PairedClientId, IPAddress.Loopback, 4, ClientTransportType.LongPolling, null, null, null));
        }
            [Fact]
        public async Task AClientPairsOverTheHubAndReceivesItsTeam()
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = Guid.NewGuid();
            var personId = Guid.NewGuid();

            await plexus.PostTeamAsync(teamId, new Team { Login = "globex", Name = "Globex" });
            await plexus.PostUserAsync(teamId, personId, new User { Login = "bob", Name = "Bob", Password = "secret", IsEnabled = true, IsAdmin = true });

            var core = (Quantum.Transport.Core)await new Quantum.Transport.Core().StartFlowStackAsync();
            var agent = await core.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = "http://127.0.0.1:8734/" }));

            var paired = await agent.PairWithCloudAsync("globex", "bob", "secret", "Desk", ClientType.GrindstoneWindowsDesktop);

            Assert.Equal(personId, paired.PersonId);
            Assert.Equal("Bob", (await core.SnapshotAsync()).People[personId].Name);

            // In a session, an item the client creates reaches the team.
            var itemId = Guid.NewGuid();
            await agent.EndSessionAsync();
            await agent.StartSessionAsync(false);
            await agent.SendChangeSetAsync(new Quantum.Entities.ChangeSet(createOrUpdateItems: new Dictionary<Guid, Quantum.Entities.Item> { [itemId] = new Quantum.Entities.Item("Quarterly report") }));
            await agent.WaitForChangesRoundtripAsync();

            // A change made on the server is pushed to the client in session.
            await plexus.PostUserAsync(teamId, personId, new User { Name = "Robert" });
            for (var i = 0; i < 100 && (await core.SnapshotAsync()).People[personId].Name != "Robert"; i++)
                await Task.Delay(100);
            Assert.Equal("Robert", (await core.SnapshotAsync()).People[personId].Name);

            await agent.EndSessionAsync();

            var apiKey = Guid.NewGuid();
            var session = await plexus.StartClientSessionAsync(paired.PairedClientId, IPAddress.Loopback, 4, ClientTransportType.LongPolling, null, null, null);
            await plexus.CreateApiAccessGrantViaClientSessionAsync(session.ClientSessionId, apiKey, "Check");
            Assert.Equal("Quarterly report", (await plexus.ApiSnapshotAsync(apiKey)).Items[itemId].Name);
        }
            [Fact]
        public async Task TheGraphApiCreatesAndReadsAnItemAndAPersonUnderAnAccessGrant()
        {
            var plexus = Host.Current.FlowStacksManager;
            var (teamId, _, apiKey) = await GrantedTeamAsync("initech", "peter");
            var itemUrl = $"http://127.0.0.1:8734/graph/items/{Guid.NewGuid()}?api_key={apiKey}";

            using (var client = new HttpClient())
            {
                var put = await client.PutAsync(itemUrl, new StringContent("{\"name\":\"TPS reports\"}", System.Text.Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.Created, put.StatusCode);

                Assert.Contains("TPS reports", await client.GetStringAsync(itemUrl));

                // A new person takes the team's alteration lock.
                var personUrl = $"http://127.0.0.1:8734/graph/people/{Guid.NewGuid()}?api_key={apiKey}";
                var putPerson = await client.PutAsync(personUrl, new StringContent("{\"name\":\"Milton\"}", System.Text.Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.Created, putPerson.StatusCode);

                // Unloaded, the team is loaded again from the database on the next request.
                Assert.True(await plexus.UnloadTeamTransactorAsync(teamId, DisconnectReason.ApiUnload));
                Assert.Contains("TPS reports", await client.GetStringAsync(itemUrl));
                Assert.Contains("Milton", await client.GetStringAsync(personUrl));
                Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync(itemUrl.Replace(apiKey.ToString(), Guid.NewGuid().ToString()))).StatusCode);
            }
        }
            [Fact]
        public async Task PairingWithTheServerReportsAnUnknownLoginAsAWrongPassword()
        {
            await Host.Current.FlowStacksManager.PostTeamAsync(Guid.NewGuid(), new Team { Login = "hooli", Name = "Hooli" });
            var core = (Quantum.Transport.Core)await new Quantum.Transport.Core().StartFlowStackAsync();
            var agent = await core.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = "http://127.0.0.1:8734/" }));

            var failure = await Assert.ThrowsAsync<Exception>(() => agent.PairWithServerAsync("nobody", "secret", "Desk", ClientType.GrindstoneWindowsDesktop));
            Assert.Equal(ClientError.PasswordIncorrect, ((ClientErrorException)failure.InnerException).ClientError);
        }
            [Fact]
        public async Task RenamingALoadedTeamStoresTheNameAndKeepsTheLogin()
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = Guid.NewGuid();

            await plexus.PostTeamAsync(teamId, new Team { Login = "umbrella", Name = "Umbrella" });
            await plexus.PostUserAsync(teamId, Guid.NewGuid(), new User { Login = "alice", Name = "Alice", Password = "secret", IsEnabled = true });
            await plexus.PostTeamAsync(teamId, new Team { Name = "Umbrella Corporation" });

            var team = await plexus.GetTeamAsync(teamId);
            Assert.Equal("umbrella", team.Login);
            Assert.Equal("Umbrella Corporation", team.Name);
        }
    }
}
