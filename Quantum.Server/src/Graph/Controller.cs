namespace Quantum.Server.Graph
{
  using System;
  using System.Collections.Concurrent;
  using System.Linq;
  using System.Net;
  using System.Net.Http;
  using System.Threading.Tasks;
  using System.Web.Http;
  using Swashbuckle.Swagger.Annotations;

  /// <summary>
  /// Contains some common functionality for the API controllers.
  /// </summary>
  /// <seealso cref="System.Web.Http.ApiController" />
  [SwaggerResponse(HttpStatusCode.BadRequest, "The URI, an ID, or the request body was invalid.")]
  [SwaggerResponse(HttpStatusCode.Unauthorized, "The API key was missing.")]
  [SwaggerResponse(HttpStatusCode.Forbidden, "The API key was incorrect.")]
  [SwaggerResponse(420, "You've made too many recent requests.")]
  [SwaggerResponse(HttpStatusCode.InternalServerError, "The system failed to service the request, see response body for details.")]
  [SwaggerResponseRemoveDefaults]
  public abstract class Controller : ApiController
  {
    // Avoids the overhead of constructing the same value over and over.
    private static ConcurrentDictionary<Type, string> ControllerNames = new ConcurrentDictionary<Type, string>();

    /// <summary>
    /// The name of this controller class.
    /// </summary>
    /// <value>
    /// The name of the logging controller.
    /// </value>
    protected string LoggingController => ControllerNames.GetOrAdd(GetType(), type => type.Name);

    /// <summary>
    /// Checks whether the request is authorized or not.
    /// </summary>
    /// <returns>Value indicating authorization state, ID of the API access grant, and HTTP status code if not successful.</returns>
    protected async Task<(bool authorized, Guid apiAccessGrantId, HttpStatusCode httpStatusCode)> CheckAuthorizationAsync()
    {
      // Query keys are matched ignoring case, so "API_KEY" also works. If a name repeats, its
      // first value is used. A key that is present but not a Guid counts as missing and gets 401,
      // not 403.
      if (!Request.GetQueryNameValuePairs().GroupBy(kv => kv.Key, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First().Value, StringComparer.OrdinalIgnoreCase).TryGetValue("api_key", out string apiAccessGrantIdString) ||
          !Guid.TryParse(apiAccessGrantIdString, out Guid apiAccessGrantId))
      {
        // The access key is read only from the query string. Headers are never consulted.
        return (false, Guid.Empty, HttpStatusCode.Unauthorized);
      }

      // Only a well-formed Guid reaches the manager. A grant that is unknown or no longer valid
      // gets 403.
      bool apiAccessGrantIdIsValid = await Host.Current.FlowStacksManager.ApiAccessGrantIdIsValidAsync(apiAccessGrantId);

      if (!apiAccessGrantIdIsValid)
      {
        // The grant ID is returned even on refusal, but callers use it only when the request is
        // authorized.
        return (false, apiAccessGrantId, HttpStatusCode.Forbidden);
      }

      return (true, apiAccessGrantId, HttpStatusCode.OK);
    }

    /// <summary>
    /// Logs an API invocation started message.
    /// </summary>
    /// <param name="loggingMethod">The logging method.</param>
    /// <param name="loggingParameters">The logging parameters.</param>
    protected void LogApiMethodInvocationStarted(string loggingMethod, object loggingParameters)
    {
      // The current request is passed along so the log entry can include the request details.
      Host.Current.LogApiMethodInvocationStarted(Request, LoggingController, loggingMethod, loggingParameters);
    }

    /// <summary>
    /// Logs an API invocation finished message.
    /// </summary>
    /// <param name="loggingMethod">The logging method.</param>
    /// <param name="loggingParameters">The logging parameters.</param>
    /// <param name="statusCode">The HTTP status code.</param>
    protected void LogApiMethodInvocationFinished(string loggingMethod, object loggingParameters, HttpStatusCode statusCode)
    {
      Host.Current.LogApiMethodInvocationFinished(Request, LoggingController, loggingMethod, loggingParameters, statusCode, null);
    }

    /// <summary>
    /// Logs an API invocation finished message.
    /// </summary>
    /// <param name="loggingMethod">The logging method.</param>
    /// <param name="loggingParameters">The logging parameters.</param>
    /// <param name="statusCode">The HTTP status code.</param>
    /// <param name="content">The resulting content.</param>
    protected void LogApiMethodInvocationFinished(string loggingMethod, object loggingParameters, HttpStatusCode statusCode, object content)
    {
      // This overload also records the response content alongside the request details.
      Host.Current.LogApiMethodInvocationFinished(Request, LoggingController, loggingMethod, loggingParameters, statusCode, content);
    }

    /// <summary>
    /// Logs an API invocation failed message.
    /// </summary>
    /// <param name="loggingMethod">The logging method.</param>
    /// <param name="loggingParameters">The logging parameters.</param>
    /// <param name="ex">The exception.</param>
    protected void LogApiMethodInvocationFailed(string loggingMethod, object loggingParameters, Exception ex)
    {
      Host.Current.LogApiMethodInvocationFailed(Request, LoggingController, loggingMethod, loggingParameters, ex);
    }
  }
}
