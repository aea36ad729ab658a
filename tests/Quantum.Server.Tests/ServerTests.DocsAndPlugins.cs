using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task TheApiDocsPageAndItsScriptAreServedAndTheOperationsCarryTheirSummaries()
        {
            using (var client = new HttpClient())
            {
                foreach (var page in new[] { "http://127.0.0.1:8734/api/index", "http://127.0.0.1:8734/api/" })
                    Assert.Contains("<script type=\"text/javascript\" src=\"ext/Quantum.Server.Docs.AdjustUi.js\"></script></body>", await client.GetStringAsync(page));

                Assert.Contains("request.open(\"GET\", \"docs/v1\")", await client.GetStringAsync("http://127.0.0.1:8734/api/ext/Quantum.Server.Docs.AdjustUi.js"));
                Assert.Contains("\"summary\": \"Get all items, keyed by ID.\"", await client.GetStringAsync("http://127.0.0.1:8734/api/docs/v1"));
            }
        }
    }
}
