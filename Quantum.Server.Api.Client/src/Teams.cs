/*
 * Calls the server's team-management HTTP API for listing, reading, creating, disabling, enabling
 * and unloading teams, managing their users and querying usage. Every method builds a relative
 * path under api/teams/ and adds ManagementToken as the api_key query value. It sends the request
 * through the HttpClient passed to the base class, then throws on a non-success status. The
 * response is disposed once any JSON body has been read.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Quantum.Server.Api.Client
{
    public class Teams : ProxyPartBase
    {
        public Teams(HttpClient client) : base(client) { }
        /// <summary>
        /// This value goes into the query string of every request, so set it before the first call.
        /// Until then, the property's default value is sent.
        /// </summary>
        public Guid ManagementToken { get; set; }

        public async Task<IDictionary<Guid, Team>> GetTeamsAsync()
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            using (var response = await Client.GetAsync($"api/teams/?api_key={ManagementToken}")
                                              .ConfigureAwait(false))
            {
                // A non-2xx status throws HttpRequestException here, so the body is never
                // deserialized for a failed request.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IDictionary<Guid, Team>>()
                    .ConfigureAwait(false);
            }
        }

        public async Task<Team> GetTeamAsync(Guid teamId)
        {
            using (var response = await Client.GetAsync($"api/teams/{teamId}/?api_key={ManagementToken}")
                                    .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<Team>()
                    .ConfigureAwait(false);
            }
        }
        public async Task<string> GetTeamDisabledReasonAsync(Guid teamId)
        {
            using (var response = await Client.GetAsync($"api/teams/{teamId}/disabledReason/?api_key={ManagementToken}")
                                    .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<string>()
                    .ConfigureAwait(false);
            }
        }

        public async Task PostTeamAsync(Guid teamId, Team team)
        {
            using (var response = await Client.PostAsJsonAsync($"api/teams/{teamId}/?api_key={ManagementToken}", team).ConfigureAwait(false))
            {
                // The Conflict status is checked before EnsureSuccessStatusCode. This way a 409
                // surfaces as ConflictingLoginException instead of a generic HttpRequestException.
                if(response.StatusCode == HttpStatusCode.Conflict)
                {
                    throw new ConflictingLoginException();
                }

                response.EnsureSuccessStatusCode();
            }
        }

        public async Task DisableTeamAsync(Guid teamId, string reason)
        {
            // The reason string is serialized as the JSON request body, not sent in the URL.
            using (var response = await Client.PostAsJsonAsync($"api/teams/{teamId}/disable/?api_key={ManagementToken}", reason).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }

        public async Task EnableTeamAsync(Guid teamId)
        {
            // This request sends a POST with no body. The team id in the path is all the endpoint
            // receives besides the key.
            using (var response = await Client.SendAsync(new HttpRequestMessage(HttpMethod.Post, $"api/teams/{teamId}/enable/?api_key={ManagementToken}")).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }

        public async Task<IDictionary<Guid, User>> GetUsersAsync(Guid teamId)
        {
            using (var response = await Client.GetAsync($"api/teams/{teamId}/users/?api_key={ManagementToken}").ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IDictionary<Guid, User>>().ConfigureAwait(false);
            }
        }

        public async Task PostUserAsync(Guid teamId, Guid userId, User user)
        {
            using (var response = await Client.PostAsJsonAsync($"api/teams/{teamId}/users/{userId}/?api_key={ManagementToken}", user).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }

        public async Task UnloadTeamAsync(Guid teamId)
        {
            // The URI is marked relative, so it resolves against the client's base address the
            // same way the string-based calls do.
            using (var response = await Client.SendAsync(new HttpRequestMessage { Method = HttpMethod.Post, RequestUri = new Uri($"api/teams/{teamId}/unload/?api_key={ManagementToken}", UriKind.Relative) })
                                              .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }

        public async Task<IDictionary<Guid, int>> GetTeamsUsageAsync(Guid[] teamIds, DateTime start, DateTime end)
        {
            // Both bounds are converted to UTC before serialization. A DateTime whose Kind is
            // Unspecified is treated as local time by ToUniversalTime.
            var parameter = new TeamsUsageParameter
            {
                End = end.ToUniversalTime(),
                Start = start.ToUniversalTime(),
                TeamIds = teamIds
            };

            using(var response = await Client.PostAsJsonAsync($"api/teams/usage/?api_key={ManagementToken}", parameter).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                // The result maps each team id in the response to an integer value.
                return await response.Content.ReadAsAsync<IDictionary<Guid, int>>().ConfigureAwait(false);
            }
        }
    }
}
