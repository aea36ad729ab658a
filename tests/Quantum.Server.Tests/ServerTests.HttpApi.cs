using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Quantum.Server.Api.Client;
using Quantum.Server.Configuration;
using Quantum.Transport;
using Xunit;

namespace Quantum.Server.Tests
{
    /// <summary>
    /// The HTTP API as a new user meets it: the teams API in Cloud mode with a management token,
    /// and the Graph API under an access grant made by a paired client's session.
    /// </summary>
    public partial class ServerTests
    {
        /// <summary>
        /// Runs the action with the server in Cloud mode under the given management token, set in
        /// its configuration section, which the server reads on each request (under Mono the one
        /// section object the configuration keeps), and put back after.
        /// </summary>
        private static async Task InCloudModeAsync(Guid managementToken, Func<Task> action)
        {
            var properties = Config.Current.ElementInformation.Properties;
            var (serviceMode, token) = (properties["serviceMode"].Value, properties["managementToken"].Value);
            properties["serviceMode"].Value = ServiceMode.Cloud;
            properties["managementToken"].Value = managementToken;
            try
            {
                await action();
            }
            finally
            {
                properties["serviceMode"].Value = serviceMode;
                properties["managementToken"].Value = token;
            }
        }

        /// <summary>
        /// A new team with one administrator, paired and in session, and the key of an access grant
        /// that session made.
        /// </summary>
        private static async Task<(Guid TeamId, Guid ClientSessionId, Guid ApiKey)> GrantedTeamAsync(string teamLogin, string personLogin)
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = await TeamAsync(teamLogin, personLogin);
            var paired = await plexus.PairClientInCloudAsync(teamLogin, personLogin, "secret", "Desk", ClientType.GrindstoneWindowsDesktop);
            var session = await plexus.StartClientSessionAsync(paired.PairedClientId, IPAddress.Loopback, 4, ClientTransportType.LongPolling, null, null, null);
            var apiKey = Guid.NewGuid();
            await plexus.CreateApiAccessGrantViaClientSessionAsync(session.ClientSessionId, apiKey, "Reports");
            return (teamId, session.ClientSessionId, apiKey);
        }

        [Fact]
        public async Task TheTeamsApiRenamesATeamPostedWithoutItsLoginAndKeepsTheLogin()
        {
            var token = Guid.NewGuid();
            var teamUrl = $"http://127.0.0.1:8734/api/teams/{Guid.NewGuid()}?api_key={token}";

            await InCloudModeAsync(token, async () =>
            {
                using (var client = new HttpClient())
                {
                    Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(teamUrl, new StringContent("{\"login\":\"Vega\",\"name\":\"Vega\"}", Encoding.UTF8, "application/json"))).StatusCode);
                    Assert.Equal(HttpStatusCode.OK, (await client.PostAsync(teamUrl, new StringContent("{\"name\":\"Vega Renamed\"}", Encoding.UTF8, "application/json"))).StatusCode);

                    var team = await client.GetStringAsync(teamUrl);
                    Assert.Contains("\"login\":\"vega\"", team);
                    Assert.Contains("\"name\":\"Vega Renamed\"", team);
                }
            });
        }

        [Fact]
        public async Task ADeletedAccessGrantIsRefusedByTheGraphApiAlsoAfterTheTeamIsLoadedAgain()
        {
            var plexus = Host.Current.FlowStacksManager;
            var (teamId, clientSessionId, apiKey) = await GrantedTeamAsync("oscorp", "norman");
            var itemsUrl = $"http://127.0.0.1:8734/graph/items?api_key={apiKey}";

            using (var client = new HttpClient())
            {
                Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(itemsUrl)).StatusCode);

                await plexus.DeleteApiAccessGrantViaClientSessionAsync(clientSessionId, apiKey);
                Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync(itemsUrl)).StatusCode);

                Assert.True(await plexus.UnloadTeamTransactorAsync(teamId, DisconnectReason.ApiUnload));
                Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync(itemsUrl)).StatusCode);
            }
        }

        [Fact]
        public async Task TheGraphApiListsNoItemsForAListValueNoItemUses()
        {
            var (_, _, apiKey) = await GrantedTeamAsync("cyberdyne", "miles");
            var attributeId = Guid.NewGuid();
            var valueId = Guid.NewGuid();

            using (var client = new HttpClient())
            {
                var attribute = await client.PutAsync($"http://127.0.0.1:8734/graph/attributes/{attributeId}?api_key={apiKey}", new StringContent("{\"name\":\"Stage\",\"isEnumeration\":true}", Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.Created, attribute.StatusCode);
                var value = await client.PutAsync($"http://127.0.0.1:8734/graph/enumerationValues/{valueId}?api_key={apiKey}", new StringContent($"{{\"name\":\"Done\",\"attributeId\":\"{attributeId}\"}}", Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.Created, value.StatusCode);

                Assert.Equal("[]", await client.GetStringAsync($"http://127.0.0.1:8734/graph/enumerationValues/{valueId}/items?api_key={apiKey}"));
                Assert.Equal("[]", await client.GetStringAsync($"http://127.0.0.1:8734/graph/attributes/{attributeId}/enumerationValues/{valueId}/items?api_key={apiKey}"));
            }
        }
    }
}
