// Stand-in for Microsoft.Owin's request context: one request of the HttpListener host.
using System.Net;

namespace Microsoft.Owin
{
   public sealed class OwinContext
   {
      public OwinContext(HttpListenerContext listenerContext)
      {
         ListenerContext = listenerContext;
         Request = new OwinRequest(listenerContext.Request);
      }

      public HttpListenerContext ListenerContext { get; }

      public OwinRequest Request { get; }
   }

   public sealed class OwinRequest
   {
      readonly HttpListenerRequest request;

      public OwinRequest(HttpListenerRequest request) => this.request = request;

      public string RemoteIpAddress => request.RemoteEndPoint?.Address.ToString();
   }
}
