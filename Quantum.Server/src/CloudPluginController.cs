/*
 * Declares a Web API controller with no actions, routed under a prefix carrying plugin, team and
 * API token segments, marked RequireServiceMode(ServiceMode.Cloud) and hidden from API
 * description.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json.Linq;
using Quantum.Server.Plugins;

namespace Quantum.Server {
    using Transport;

    [RoutePrefix("plugins/{pluginId}/{teamId}/{apiAuthToken}")]
    [RequireServiceMode(ServiceMode.Cloud)]
    [ApiExplorerSettings(IgnoreApi = true)]
    public class CloudPluginController : ApiController {
    }
}
