// Stand-in for Web API's OWIN bridge (Microsoft.AspNet.WebApi.Owin needs the Owin package, which
// isn't served): the OWIN context of the request the bridge handed to Web API.
using Microsoft.Owin;
using Owin;

namespace System.Net.Http
{
   public static class OwinHttpRequestMessageExtensions
   {
      public static OwinContext GetOwinContext(this HttpRequestMessage request)
         => request.Properties.TryGetValue(WebApiAppBuilderExtensions.OwinContextKey, out object context) ? (OwinContext)context : null;
   }
}
