/*
 * Serves a management API for teams and their users under api/teams, gated by a management token
 * sent as the api_key query parameter. Every action runs the same sequence: log the start with its
 * parameters, call IsAuthorized and return its status code if rejected, then do the work inside a
 * try that logs the outcome before returning it. Work goes through Host.Current.FlowStacksManager,
 * except that disable and enable first read the team row directly through BackingStore.Current.
 * Failures are logged, then rethrown wrapped in an Exception that names the controller and the
 * method.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace Quantum.Server {
    using Api.Client;
    using Configuration;
    using Plugins;
    using Transport;

    [RoutePrefix("api/teams")]
    [RequireServiceMode(ServiceMode.Cloud)]
    [ApiExplorerSettings(IgnoreApi = true)]

    public class TeamsController : ApiController {

        /// <summary>
        /// Controller name passed with every log entry and used in the wrapped exception messages.
        /// </summary>
        private static readonly String LoggingController = nameof(TeamsController);

        /// <summary>
        /// Thin wrappers that add the current Request and the controller name, so each action
        /// passes only its method name and parameters.
        /// </summary>
        private void LogApiMethodInvocationStarted(String loggingMethod, Object loggingParameters) {
            Host.Current.LogApiMethodInvocationStarted(Request, LoggingController, loggingMethod, loggingParameters);
        }

        /// <summary>
        /// Overload for results without a body, such as rejections, 404, 409 and empty 200
        /// responses; the logged content is null.
        /// </summary>
        private void LogApiMethodInvocationFinished(String loggingMethod, Object loggingParameters, HttpStatusCode statusCode) {
            Host.Current.LogApiMethodInvocationFinished(Request, LoggingController, loggingMethod, loggingParameters, statusCode, null);
        }

        /// <summary>
        /// Overload used on the success paths that return a body, so the returned value is logged
        /// with it.
        /// </summary>
        private void LogApiMethodInvocationFinished(String loggingMethod, Object loggingParameters, HttpStatusCode statusCode, Object content) {
            Host.Current.LogApiMethodInvocationFinished(Request, LoggingController, loggingMethod, loggingParameters, HttpStatusCode.OK, content);
        }

        private void LogApiMethodInvocationFailed(String loggingMethod, Object loggingParameters, Exception ex) {
            Host.Current.LogApiMethodInvocationFailed(Request, LoggingController, loggingMethod, loggingParameters, ex);
        }

        /// <summary>
        /// Checks the api_key query parameter against the configured management token and reports
        /// through the out parameter which status code a rejected request gets. The checks run in
        /// order: no token configured gives 503, a missing or unparsable key gives 401, a different
        /// key gives 403, a match gives 200 and true.
        /// </summary>
        private Boolean IsAuthorized(out HttpStatusCode rejectedActionStatusCode) {

            var managementToken = Config.Current.ManagementToken;

            // With no management token configured, every request is refused with 503, even before
            // the query string is read.
            if (managementToken == Guid.Empty) {
                rejectedActionStatusCode = HttpStatusCode.ServiceUnavailable;
                return false;
            }

            // Parameter names are matched ignoring case, so "API_KEY" also works; if a name
            // repeats, its first value is used.
            var parameters = Request.GetQueryNameValuePairs().GroupBy(kv => kv.Key, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First().Value, StringComparer.OrdinalIgnoreCase);

            // The key must parse as a Guid; Guid.TryParse accepts several textual forms, such as
            // with or without hyphens or braces, so any of them match the same token.
            if (!parameters.TryGetValue("api_key", out var a) || !Guid.TryParse(a, out var requestedToken)) {
                rejectedActionStatusCode = HttpStatusCode.Unauthorized;
                return false;
            }

            // A well-formed key that does not equal the configured token is refused with 403
            // rather than 401.
            if (requestedToken != managementToken) {
                rejectedActionStatusCode = HttpStatusCode.Forbidden;
                return false;
            }

            // This value is not read by callers on success; it is set only because an out
            // parameter must be assigned.
            rejectedActionStatusCode = HttpStatusCode.OK;
            return true;
        }

        [HttpGet]
        [Route]
        public async Task<IHttpActionResult> GetTeams() {
            var loggingMethod = nameof(GetTeams);
            Object loggingParameters = null;

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // Authorization runs outside the try, so a rejection is logged as a finished call with
            // its status code, not as a failure.
            if (!IsAuthorized(out HttpStatusCode errorCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, errorCode);
                return StatusCode(errorCode);
            }

            try {
                // The whole team list is returned as FlowStacksManager gives it; there is no
                // paging or filtering here.
                var value = await Host.Current.FlowStacksManager.GetTeamsAsync();
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, value);
                return Ok(value);
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                // The message takes the form "…invoke TeamsController.GetTeams", and the original
                // exception is kept as the inner exception.
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Returns one team, or 404 when FlowStacksManager gives back null for that id.
        /// </summary>
        [HttpGet]
        [Route("{teamId}")]
        public async Task<IHttpActionResult> GetTeam(Guid teamId) {
            var loggingMethod = nameof(GetTeam);
            var loggingParameters = new { teamId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out HttpStatusCode errorCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, errorCode);
                return StatusCode(errorCode);
            }

            try {
                var value = await Host.Current.FlowStacksManager.GetTeamAsync(teamId);

                if (value == null) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                }

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, value);
                return Ok(value);
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Returns whatever FlowStacksManager reports for the id, with status 200 even when that
        /// value is null; a missing team is not turned into 404 here.
        /// </summary>
        [HttpGet]
        [Route("{teamId}/disabledReason")]
        public async Task<IHttpActionResult> GetTeamDisabledReason(Guid teamId) {
            var loggingMethod = nameof(GetTeamDisabledReason);
            var loggingParameters = new { teamId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out HttpStatusCode errorCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, errorCode);
                return StatusCode(errorCode);
            }

            try {
                var value = await Host.Current.FlowStacksManager.GetTeamDisabledReasonAsync(teamId);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, value);
                return Ok(value);
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Creates or updates a team under the id in the route, refusing with 409 when its login is
        /// already in use.
        /// </summary>
        [HttpPost]
        [Route("{teamId}")]
        public async Task<IHttpActionResult> PostTeam(Guid teamId, [FromBody]Team team) {
            var loggingMethod = nameof(PostTeam);
            var loggingParameters = new { teamId, team };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                // Logins are compared in lower case. A null team or null Login becomes an empty
                // string, since Convert.ToString of a null object (not string) returns empty.
                var newTeamLogin = Convert.ToString((object)team?.Login).ToLowerInvariant();

                // The route teamId is passed along with the lowered login, so the manager can tell
                // which team is asking for it.
                var loginInUse = await Host.Current.FlowStacksManager.IsTeamLoginInUseAsync(newTeamLogin, teamId);

                if (loginInUse) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Conflict);
                    return Conflict();
                }

                // Stores the team object as received; only the conflict check uses the lowered
                // login.
                await Host.Current.FlowStacksManager.PostTeamAsync(teamId, team);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK);
                return Ok();
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Disables a team by storing a reason and unloading its transactor. The result is 404 when
        /// the team row is missing, 409 when it is already disabled, and 200 otherwise.
        /// </summary>
        [HttpPost]
        [Route("{teamId}/disable")]
        public async Task<IHttpActionResult> DisableTeam(Guid teamId, [FromBody] String disabledReason) {
            var loggingMethod = nameof(DisableTeam);
            var loggingParameters = new { teamId, disabledReason };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                // Tri-state read straight from the database: null means no row, true means
                // DisabledReason is null (enabled), and false means a reason is set (disabled).
                var teamExistsAndIsEnabled = await BackingStore.Current.DirectQueryAsync<Boolean?>(async context => {

                    var dbTeam = await context.Teams.FirstOrDefaultAsync(t => t.TeamId == teamId).ConfigureAwait(false);

                    return dbTeam == null ? (Boolean?)null : dbTeam.DisabledReason == null;
                }).ConfigureAwait(false);

                // For example, an unknown teamId gives null here, and the response is 404.
                if (teamExistsAndIsEnabled == null) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                }

                // Disabling an already disabled team is a conflict; the stored reason is left as
                // it was.
                if (teamExistsAndIsEnabled == false) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Conflict);
                    return Conflict();
                }

                // The reason is stored first and the transactor is then unloaded with
                // TeamDisabled; the boolean result of the unload is ignored, so a team with
                // nothing loaded still gets 200. A null body passes null as the reason, which by
                // the rule above is how an enabled team is stored.
                await Host.Current.FlowStacksManager.SetTeamDisabledReasonAsync(teamId, disabledReason);
                await Host.Current.FlowStacksManager.UnloadTeamTransactorAsync(teamId, DisconnectReason.TeamDisabled);
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK);
                return Ok();
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Re-enables a team by clearing its stored reason, with the same 404 and 409 checks as
        /// DisableTeam but the opposite condition. Nothing is loaded here.
        /// </summary>
        [HttpPost]
        [Route("{teamId}/enable")]
        public async Task<IHttpActionResult> EnableTeam(Guid teamId) {
            var loggingMethod = nameof(EnableTeam);
            var loggingParameters = new { teamId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                var teamExistsAndIsEnabled = await BackingStore.Current.DirectQueryAsync<Boolean?>(async context => {

                    var dbTeam = await context.Teams.FirstOrDefaultAsync(t => t.TeamId == teamId).ConfigureAwait(false);

                    return dbTeam == null ? (Boolean?)null : dbTeam.DisabledReason == null;
                }).ConfigureAwait(false);

                if (teamExistsAndIsEnabled == null) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                }

                // Enabling a team that is already enabled is a conflict.
                if (teamExistsAndIsEnabled == true) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.Conflict);
                    return Conflict();
                }

                // Setting the reason to null is what marks the team enabled under the test used
                // above.
                await Host.Current.FlowStacksManager.SetTeamDisabledReasonAsync(teamId, null);
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK);
                return Ok();
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Lists the users of a team; an unknown team id is not turned into 404 here, and the
        /// result is whatever the manager returns.
        /// </summary>
        [HttpGet]
        [Route("{teamId}/users")]
        public async Task<IHttpActionResult> GetUsers(Guid teamId) {
            var loggingMethod = nameof(GetUsers);
            var loggingParameters = new { teamId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                var value = await Host.Current.FlowStacksManager.GetUsersForTeamAsync(teamId);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, value);
                return Ok(value);
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Creates or updates one user of a team from the request body.
        /// </summary>
        [HttpPost]
        [Route("{teamId}/users/{userId}")]
        public async Task<IHttpActionResult> PostUser(Guid teamId, Guid userId, [FromBody] User user) {
            var loggingMethod = nameof(PostUser);
            // Only these user fields are logged; the password is replaced by a marker when present
            // and stays null when absent, so logs show whether a password was sent without its
            // value.
            var loggingParameters = new { teamId, userId,
                user = new { user.IsAdmin, user.IsEnabled, user.Login, user.Name, Password = user.Password == null ? null : "!!!SCRUBBED!!!" }};

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                await Host.Current.FlowStacksManager.PostUserAsync(teamId, userId, user);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK);
                return Ok();
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Unloads a team's transactor with reason ApiUnload; a false result from the manager is
        /// reported as 404.
        /// </summary>
        [HttpPost]
        [Route("{teamId}/unload")]
        public async Task<IHttpActionResult> UnloadTeam(Guid teamId) {
            var loggingMethod = nameof(UnloadTeam);
            var loggingParameters = new { teamId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                var success = await Host.Current.FlowStacksManager.UnloadTeamTransactorAsync(teamId, DisconnectReason.ApiUnload);

                if (!success) {
                    LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);
                    return NotFound();
                }

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK);
                return Ok();
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }

        /// <summary>
        /// Reports usage for several teams over a period, taken as a POST so the team id list can
        /// travel in the body.
        /// </summary>
        [HttpPost]
        [Route("usage")]
        public async Task<IHttpActionResult> GetTeamsUsage([FromBody]TeamsUsageParameter parameter) {

            var loggingMethod = nameof(GetTeamsUsage);
            var loggingParameters = new { parameter };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            if (!IsAuthorized(out var statusCode)) {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, statusCode);
                return StatusCode(statusCode);
            }

            try {
                // TeamIds, Start and End are passed through unchecked; a missing body leaves
                // parameter null, and the resulting exception is handled by the catch below.
                var value = await Host.Current.FlowStacksManager.GetTeamsUsageAsync(parameter.TeamIds, parameter.Start, parameter.End);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, value);
                return Ok(value);
            } catch (Exception ex) {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, ex);
                throw new Exception($"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}", ex);
            }
        }
    }
}
