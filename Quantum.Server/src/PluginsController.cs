/*
 * Forwards any request under plugins/{pluginId}/ to the host's flow stacks manager after the
 * manager accepts the api_key grant, answering 403 when it does not.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace Quantum.Server
{
	[RoutePrefix("plugins")]
	[ApiExplorerSettings(IgnoreApi = true)]
	public class PluginsController : ApiController
	{
		/// <summary>
		/// Every listed verb and any depth of trailing path reach this one action.
		/// </summary>
		[
			HttpDelete,
			HttpGet,
			HttpHead,
			HttpOptions,
			HttpPatch,
			HttpPost,
			HttpPut,
			Route("{pluginId}/{*remainingPath}")
		]
		public async Task<IHttpActionResult> HandleRequest([FromUri] Guid pluginId, [FromUri] string remainingPath)
		{
			// The query string is read case-insensitively, so "API_KEY" also works; if a name
			// repeats, its first value is used, and a missing or non-Guid key yields
			// 401.
			if (Request.GetQueryNameValuePairs().GroupBy(kv => kv.Key, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First().Value, StringComparer.OrdinalIgnoreCase).TryGetValue("api_key", out var apiAccessGrantIdString) == false || Guid.TryParse(apiAccessGrantIdString, out var apiAccessGrantId) == false)
				return Unauthorized();

			var flowStacksManager = Host.Current.FlowStacksManager;

			if (await flowStacksManager.ApiAccessGrantIdIsValidAsync(apiAccessGrantId) == false)
				return StatusCode(HttpStatusCode.Forbidden);

			// The result is matched by type in order: a status code, a ready response message, any
			// other object returned with 200, and null as an empty 200.
			switch (await flowStacksManager.ApiRequestForPluginAsync(apiAccessGrantId, pluginId, Request))
			{
				case HttpStatusCode statusCode: return StatusCode(statusCode);
				case HttpResponseMessage responseMessage: return ResponseMessage(responseMessage);
				case object o: return Ok(o);
				default: return Ok();
			}
		}
	}
}
