/*
 * Serves HTTP endpoints under graph/people/{personId} that read and set a person's admin flag,
 * enabled flag and supervision, and that set their password. Every action runs the same steps: it
 * captures its method name and arguments for logging, logs the start, and awaits
 * CheckAuthorizationAsync for an allow flag, a visible frame id and a refusal status. When access
 * is refused, it stops and returns that status. Otherwise it forwards the frame id and arguments
 * to the matching Api method on Host.Current.FlowStacksManager. Reads return 200 with the value
 * and writes return 204. A TransactorNotFoundException becomes 404, and any other exception is
 * logged and rethrown wrapped.
 */
using Quantum.Server.Api.Client;
using Quantum.Server.Docs;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Net;

namespace Quantum.Server.Graph
{
    [RoutePrefix("graph")]
    [OperationGroup("Security")]
    public class SecurityController : Controller
    {
        // GET graph/people/{personId}/isAdmin
        [HttpGet]
        [Route("people/{personId}/isAdmin")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(bool))]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> GetPersonIsAdmin(Guid personId)
        {
            // The method name and an anonymous object of the arguments are captured once and
            // passed to every logging call below. This way the start, finish and failure entries
            // for one request share the same label and parameters.
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new { personId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            // When authorization refuses the call, the status it chose is logged and returned
            // unchanged, and FlowStacksManager is never queried.
            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                return StatusCode(stopAccessCode);
            }

            try
            {
                // The lookup runs against the frame id returned by the authorization check, not
                // against anything taken from the route.
                var returnValue = await Host.Current.FlowStacksManager.ApiGetPersonIsAdminAsync(visibleFrameId, personId);

                // The same value is passed to the finish log and to Ok, so the logged result
                // matches the response body.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, returnValue);

                return Ok(returnValue);
            }
            catch (TransactorNotFoundException)
            {
                // TransactorNotFoundException is reported as 404, the response the Swagger
                // attribute documents as the person not being found.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                return NotFound();
            }
            catch (Exception exception)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                // The new Exception's message names the controller and method, and the caught
                // exception is kept as InnerException.
                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }

        // GET graph/people/{personId}/isEnabled
        [HttpGet]
        [Route("people/{personId}/isEnabled")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(bool))]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> GetPersonIsEnabled(Guid personId)
        {
            // Follows the same logging, authorization and error sequence as GetPersonIsAdmin. Only
            // the FlowStacksManager call differs, so a change to the shared pattern has to be
            // repeated in every action.
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new { personId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);


            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                // StatusCode produces a response with the refused status and no body.
                return StatusCode(stopAccessCode);
            }

            try
            {
                // The result is the person's enabled flag, read through the caller's visible
                // frame.
                var returnValue = await Host.Current.FlowStacksManager.ApiGetPersonIsEnabledAsync(visibleFrameId, personId);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, returnValue);

                return Ok(returnValue);
            }
            catch (TransactorNotFoundException)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                return NotFound();
            }
            catch (Exception exception)
            {
                // Failures are logged before the throw, so the log records the original exception
                // even though callers see the wrapper.
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }

        // GET graph/people/{personId}/supervision
        [HttpGet]
        [Route("people/{personId}/supervision")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(Supervision))]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> GetPersonSupervision(Guid personId)
        {
            // The parameters object holds only the route id, since this read takes no body.
            var loggingMethod = Utilities.GetMethodName();
            var loggingParameters = new { personId };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                return StatusCode(stopAccessCode);
            }

            try
            {
                // The result is a Supervision object, sent as the 200 body and documented by the
                // Swagger attribute as that type.
                var returnValue = await Host.Current.FlowStacksManager.ApiGetPersonSupervisionAsync(visibleFrameId, personId);

                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.OK, returnValue);

                return Ok(returnValue);
            }
            catch (TransactorNotFoundException)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                // NotFound returns 404 with no body, the same as in the other actions.
                return NotFound();
            }
            catch (Exception exception)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }

        // PUT graph/people/{personId}/isAdmin
        [HttpPut]
        [Route("people/{personId}/isAdmin")]
        [SwaggerResponse(HttpStatusCode.NoContent,
            description: "The person's admin status was set.")]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> PutPersonIsAdmin(Guid personId, [FromBody] bool isAdmin)
        {
            var loggingMethod = Utilities.GetMethodName();
            // The requested flag is logged alongside the person id, so the start entry shows both
            // the target and the new value.
            var loggingParameters = new { personId, isAdmin };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            // Authorization is checked before the body value is used, so a refused call changes
            // nothing.
            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                return StatusCode(stopAccessCode);
            }

            try
            {
                // The set call returns no value; success is reported as 204 with an empty body.
                await Host.Current.FlowStacksManager.ApiSetPersonIsAdminAsync(visibleFrameId, personId, isAdmin);

                return StatusCode(HttpStatusCode.NoContent);
            }
            catch (TransactorNotFoundException)
            {
                // A missing transactor during the set gives 404, as for the reads.
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                return NotFound();
            }
            catch (Exception exception)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }

        // PUT graph/people/{personId}/isEnabled
        [HttpPut]
        [Route("people/{personId}/isEnabled")]
        [SwaggerResponse(HttpStatusCode.NoContent,
            description: "The person's enabled status was set.")]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> PutPersonIsEnabled(Guid personId, [FromBody] bool isEnabled)
        {
            var loggingMethod = Utilities.GetMethodName();
            // The requested enabled flag is logged along with the person id.
            var loggingParameters = new { personId, isEnabled };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                return StatusCode(stopAccessCode);
            }

            try
            {
                // Writes the enabled flag through the visible frame, then answers 204 with no
                // body.
                await Host.Current.FlowStacksManager.ApiSetPersonIsEnabledAsync(visibleFrameId, personId, isEnabled);

                return StatusCode(HttpStatusCode.NoContent);
            }
            catch (TransactorNotFoundException)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                return NotFound();
            }
            catch (Exception exception)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }

        // PUT graph/people/{personId}/password
        [HttpPut]
        [Route("people/{personId}/password")]
        [SwaggerResponse(HttpStatusCode.NoContent,
            description: "The person's password was set.")]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> PutPersonPassword(Guid personId, [FromBody] string password)
        {
            var loggingMethod = Utilities.GetMethodName();
            // The logging parameters replace the password with a fixed placeholder, so the
            // submitted value never reaches any log entry. The real value still goes to the set
            // call below.
            var loggingParameters = new { personId, password = "!!!SCRUBBED!!!" };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            // A refused call returns before the password is passed anywhere.
            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                return StatusCode(stopAccessCode);
            }

            try
            {
                // The plain request value is handed to ApiSetPersonPasswordAsync along with the
                // frame id and person id.
                await Host.Current.FlowStacksManager.ApiSetPersonPasswordAsync(visibleFrameId, personId, password);

                return StatusCode(HttpStatusCode.NoContent);
            }
            catch (TransactorNotFoundException)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                return NotFound();
            }
            catch (Exception exception)
            {
                // Failure logging reuses the scrubbed parameters object, so the exception entry
                // also omits the password.
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }

        // PUT graph/people/{personId}/supervision
        [HttpPut]
        [Route("people/{personId}/supervision")]
        [SwaggerResponse(HttpStatusCode.NoContent,
            description: "The person's password was set.")]
        [SwaggerResponse(HttpStatusCode.NotFound,
            description: "The person was not found.")]
        public async Task<IHttpActionResult> SetPersonSupervision(Guid personId, [FromBody] Supervision supervision)
        {
            var loggingMethod = Utilities.GetMethodName();
            // The whole Supervision body is logged as a parameter, as received from the request.
            var loggingParameters = new { personId, supervision };

            LogApiMethodInvocationStarted(loggingMethod, loggingParameters);

            // C# 7's tuple-flavored destructuring
            var (allowAccess, visibleFrameId, stopAccessCode) = await CheckAuthorizationAsync();

            // Refusal is handled as in the other actions: the chosen status is logged and returned
            // before any write.
            if (!allowAccess)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, stopAccessCode);

                return StatusCode(stopAccessCode);
            }

            try
            {
                // Passes the deserialized Supervision unchanged to ApiSetPersonSupervisionAsync,
                // then answers 204.
                await Host.Current.FlowStacksManager.ApiSetPersonSupervisionAsync(visibleFrameId, personId, supervision);

                return StatusCode(HttpStatusCode.NoContent);
            }
            catch (TransactorNotFoundException)
            {
                LogApiMethodInvocationFinished(loggingMethod, loggingParameters, HttpStatusCode.NotFound);

                return NotFound();
            }
            catch (Exception exception)
            {
                LogApiMethodInvocationFailed(loggingMethod, loggingParameters, exception);

                // As elsewhere, other exceptions are rethrown wrapped with the controller and
                // method name, keeping the original as InnerException.
                throw new Exception(
                    $"An error occurred while attempting to invoke {LoggingController}.{loggingMethod}",
                    exception);
            }
        }
    }
}
