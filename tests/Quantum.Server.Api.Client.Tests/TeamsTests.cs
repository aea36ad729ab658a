using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;

namespace Quantum.Server.Api.Client.Tests
{
    /// <summary>
    /// Drives Teams over real HTTP against an HttpListener answering the api/teams routes the way
    /// the server's TeamsController does: api_key checked, GET api/teams lists the teams, POST
    /// api/teams/{teamId} stores one or answers 409 when another team holds its login.
    /// </summary>
    public class TeamsTests : IDisposable
    {
        private static readonly Guid Token = Guid.NewGuid();
        private readonly Dictionary<Guid, Team> _stored = new Dictionary<Guid, Team>();
        private readonly List<string> _requests = new List<string>();
        private readonly HttpListener _listener = new HttpListener();
        private readonly HttpClient _client;
        private readonly Teams _teams;

        public TeamsTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(ServeAsync);

            _client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
            _teams = new Teams(_client) { ManagementToken = Token };
        }

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }

                var request = context.Request;
                var segments = request.Url.AbsolutePath.Trim('/').Split('/');
                lock (_requests) _requests.Add($"{request.HttpMethod} {request.Url.PathAndQuery}");
                string body = null;

                if (request.QueryString["api_key"] != Token.ToString())
                    context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
                else if (request.HttpMethod == "GET" && segments.Length == 2)
                    body = JsonConvert.SerializeObject(_stored);
                else if (request.HttpMethod == "POST" && segments.Length == 3 && Guid.TryParse(segments[2], out var teamId))
                {
                    Team team;
                    using (var reader = new StreamReader(request.InputStream))
                        team = JsonConvert.DeserializeObject<Team>(reader.ReadToEnd());
                    var login = Convert.ToString(team?.Login).ToLowerInvariant();
                    if (_stored.Any(t => t.Key != teamId && t.Value.Login == login))
                        context.Response.StatusCode = (int)HttpStatusCode.Conflict;
                    else
                        _stored[teamId] = new Team { Login = login, Name = team.Name };
                }
                else
                    context.Response.StatusCode = (int)HttpStatusCode.NotFound;

                if (body != null)
                {
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                context.Response.Close();
            }
        }

        [Fact]
        public async Task PostedTeamIsListedBack()
        {
            var teamId = Guid.NewGuid();

            await _teams.PostTeamAsync(teamId, new Team { Login = "Alpha", Name = "Alpha Team" });
            var teams = await _teams.GetTeamsAsync();

            Assert.Equal("alpha", teams[teamId].Login);
            Assert.Equal("Alpha Team", teams[teamId].Name);
            Assert.Contains($"POST /api/teams/{teamId}/?api_key={Token}", _requests);
        }

        [Fact]
        public async Task SecondTeamWithSameLoginRaisesConflictingLogin()
        {
            await _teams.PostTeamAsync(Guid.NewGuid(), new Team { Login = "alpha", Name = "Alpha" });

            await Assert.ThrowsAsync<ConflictingLoginException>(
                () => _teams.PostTeamAsync(Guid.NewGuid(), new Team { Login = "ALPHA", Name = "Other" }));
        }

        public void Dispose()
        {
            _client.Dispose();
            _listener.Close();
        }
    }
}
