/*
 * Gates Web API requests on the server's configured service mode; ServerPluginController is
 * authorized only while that mode is LocalApi.
 */
using System.Web.Http;
using Quantum.Server.Configuration;
using Quantum.Transport;
using System.Web.Http.Description;

namespace Quantum.Server
{
    public class RequireServiceModeAttribute : AuthorizeAttribute
	{
		public RequireServiceModeAttribute(ServiceMode serviceMode)
		{
			ServiceMode = serviceMode;
		}

		protected override bool IsAuthorized(System.Web.Http.Controllers.HttpActionContext actionContext)
		{
			// Config.Current is read on each request, and a mismatch makes the base attribute
			// reject the request as unauthorized.
			return ServiceMode == Config.Current.ServiceMode;
		}

		public ServiceMode ServiceMode { get; }
	}

	[RequireServiceMode(ServiceMode.LocalApi)]
	[ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("plugins/{pluginId}/{apiAuthToken}")]
    public class ServerPluginController : ApiController
    {
	}
}
