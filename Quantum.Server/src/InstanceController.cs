/*
 * Reports facts about the running server instance through three GET actions under the instance
 * route: loaded assembly names, the configured service mode, and uptime. Each action follows the
 * same sequence: log the start through Host.Current, compute a value, log the finish with status
 * 200 and that value, then return it. Any exception is logged as a failure and rethrown wrapped in
 * a generic Exception, with the original kept as its inner exception.
 */
using System;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Description;

namespace Quantum.Server {
    using Configuration;
    using Transport;

    [RoutePrefix("instance")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public class InstanceController : ApiController {
        [HttpGet]
        [Route("assemblies")]
        public IHttpActionResult GetAssemblies() {
            try {
                Host.Current.LogApiMethodInvocationStarted(Request, nameof(InstanceController), nameof(GetAssemblies));

                // Full names of four assemblies: the one holding Transactor, this server assembly,
                // the process entry assembly and the one holding PortableChangeSet. If the process
                // has no managed entry assembly, GetEntryAssembly returns null, the FullName
                // access throws, and the catch below handles it.
                var value = new {
                    Quantum = typeof(Quantum.Transport.Transactor).Assembly.FullName,
                    Server = Assembly.GetExecutingAssembly().FullName,
                    Entry = Assembly.GetEntryAssembly().FullName,
                    Transport = typeof(PortableChangeSet).Assembly.FullName };

                Host.Current.LogApiMethodInvocationFinished(Request, nameof(InstanceController), nameof(GetAssemblies), null, System.Net.HttpStatusCode.OK, value);

                return Ok(value);
            } catch (Exception ex) {
                Host.Current.LogApiMethodInvocationFailed(Request, nameof(InstanceController), nameof(GetAssemblies), null, ex);
                // Callers see only this generic message; the cause is kept as InnerException and
                // was already logged on the line above.
                throw new Exception("An error occurred while attempting to invoke an API method", ex);
            }
        }

        [HttpGet]
        [Route("mode")]
        public ServiceMode GetMode() {
            try {
                Host.Current.LogApiMethodInvocationStarted(Request, nameof(InstanceController), nameof(GetMode));

                // Returned as the enum itself rather than IHttpActionResult, so Web API serializes
                // it and always answers 200 on success.
                var value = Config.Current.ServiceMode;

                Host.Current.LogApiMethodInvocationFinished(Request, nameof(InstanceController), nameof(GetMode), null, System.Net.HttpStatusCode.OK, value);

                return value;
            } catch (Exception ex) {
                Host.Current.LogApiMethodInvocationFailed(Request, nameof(InstanceController), nameof(GetMode), null, ex);
                throw new Exception("An error occurred while attempting to invoke an API method", ex);
            }
        }

        [HttpGet]
        [Route("uptime")]
        public IHttpActionResult GetUptime() {
            try {
                Host.Current.LogApiMethodInvocationStarted(Request, nameof(InstanceController), nameof(GetUptime));

                // StartTime is nullable: when it holds a value, uptime is UtcNow minus that start
                // (for example, a start at 10:00 and now 10:30 gives 00:30:00); when it is null,
                // the response body is null with status 200.
                var value = Host.Current.StartTime is DateTime startTime ? DateTime.UtcNow - startTime : (TimeSpan?)null;

                Host.Current.LogApiMethodInvocationFinished(Request, nameof(InstanceController), nameof(GetUptime), null, System.Net.HttpStatusCode.OK, value);

                return Ok(value);
            } catch (Exception ex) {
                Host.Current.LogApiMethodInvocationFailed(Request, nameof(InstanceController), nameof(GetUptime), null, ex);
                throw new Exception("An error occurred while attempting to invoke an API method", ex);
            }
        }
    }
}
