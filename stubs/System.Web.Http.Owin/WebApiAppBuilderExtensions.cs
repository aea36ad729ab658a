// Stand-in for Web API's OWIN bridge (Microsoft.AspNet.WebApi.Owin needs the Owin package, which
// isn't served). Each request becomes an HttpRequestMessage run through Web API's HttpServer, and
// the answer is copied back to the listener's response. A request no route matches goes on to
// the next middleware.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Hosting;
using Microsoft.Owin;

namespace Owin
{
   public static class WebApiAppBuilderExtensions
   {
      internal const string OwinContextKey = "MS_OwinContext";

      public static IAppBuilder UseWebApi(this IAppBuilder app, HttpConfiguration configuration)
      {
         HttpMessageInvoker invoker = new HttpMessageInvoker(new HttpServer(configuration), disposeHandler: false);

         return app.Use(async (context, next) =>
         {
            using (HttpRequestMessage request = CreateRequest(context))
            using (HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None).ConfigureAwait(false))
            {
               if (response.StatusCode == HttpStatusCode.NotFound && request.Properties.ContainsKey(HttpPropertyKeys.NoRouteMatched))
               {
                  await next().ConfigureAwait(false);
                  return;
               }
               await CopyResponseAsync(response, context.ListenerContext.Response).ConfigureAwait(false);
            }
         });
      }

      static HttpRequestMessage CreateRequest(OwinContext context)
      {
         HttpListenerRequest listenerRequest = context.ListenerContext.Request;
         HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(listenerRequest.HttpMethod), listenerRequest.Url);
         // The body is read only if Web API reads it, so a request it passes on keeps its body.
         request.Content = new StreamContent(listenerRequest.InputStream);
         foreach (string name in listenerRequest.Headers.AllKeys)
         {
            string[] values = listenerRequest.Headers.GetValues(name);
            if (!request.Headers.TryAddWithoutValidation(name, values))
               request.Content.Headers.TryAddWithoutValidation(name, values);
         }
         request.Properties[OwinContextKey] = context;
         request.Properties[HttpPropertyKeys.IsLocalKey] = new Lazy<bool>(() => listenerRequest.IsLocal);
         return request;
      }

      static async Task CopyResponseAsync(HttpResponseMessage response, HttpListenerResponse listenerResponse)
      {
         listenerResponse.StatusCode = (int)response.StatusCode;
         if (response.ReasonPhrase != null)
            listenerResponse.StatusDescription = response.ReasonPhrase;

         IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers = response.Headers;
         if (response.Content != null)
            headers = headers.Concat(response.Content.Headers);
         foreach (KeyValuePair<string, IEnumerable<string>> header in headers)
         {
            // The listener sets these from its own properties.
            if (header.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
               continue;
            if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
               listenerResponse.ContentType = String.Join(", ", header.Value);
            else if (header.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
               listenerResponse.SendChunked = header.Value.Contains("chunked", StringComparer.OrdinalIgnoreCase);
            else
               foreach (string value in header.Value)
                  listenerResponse.AppendHeader(header.Key, value);
         }

         if (response.Content == null)
         {
            listenerResponse.ContentLength64 = 0;
            return;
         }
         long? length = response.Content.Headers.ContentLength;
         if (length.HasValue)
            listenerResponse.ContentLength64 = length.Value;
         else
            listenerResponse.SendChunked = true;
         await response.Content.CopyToAsync(listenerResponse.OutputStream).ConfigureAwait(false);
      }
   }
}
