// Stand-in for Microsoft.Owin.Hosting with its HttpListener server (neither can be linked here:
// they reference the Owin package by a strong name, and it isn't served). Start builds the
// pipeline with the startup given and serves it on the url until the result is disposed. The
// host closes each response once the pipeline's task for it has finished.
using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Owin;
using Owin;

namespace Microsoft.Owin.Hosting
{
   public static class WebApp
   {
      public static IDisposable Start(string url, Action<IAppBuilder> startup)
      {
         AppBuilder app = new AppBuilder();
         startup(app);
         return new HttpListenerServer(url.EndsWith("/") ? url : url + "/", app);
      }

      sealed class HttpListenerServer : IDisposable
      {
         readonly HttpListener listener = new HttpListener();
         readonly AppBuilder app;

         public HttpListenerServer(string prefix, AppBuilder app)
         {
            this.app = app;
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(AcceptAsync);
         }

         async Task AcceptAsync()
         {
            while (listener.IsListening)
            {
               HttpListenerContext listenerContext;
               try
               {
                  listenerContext = await listener.GetContextAsync().ConfigureAwait(false);
               }
               catch (Exception) when (!listener.IsListening)
               {
                  return;
               }
               catch (Exception ex)
               {
                  Trace.TraceWarning($"OWIN host: accepting a request failed: {ex}");
                  continue;
               }
               Task.Run(() => ServeAsync(listenerContext));
            }
         }

         async Task ServeAsync(HttpListenerContext listenerContext)
         {
            HttpListenerResponse response = listenerContext.Response;
            try
            {
               await app.InvokeAsync(new OwinContext(listenerContext)).ConfigureAwait(false);
               response.Close();
            }
            catch (Exception ex)
            {
               Trace.TraceError($"OWIN host: {listenerContext.Request.HttpMethod} {listenerContext.Request.Url} failed: {ex}");
               try
               {
                  response.StatusCode = (int)HttpStatusCode.InternalServerError;
                  response.Close();
               }
               catch (Exception)
               {
                  // Headers already went out: all that is left is to drop the connection.
                  response.Abort();
               }
            }
         }

         public void Dispose()
         {
            listener.Stop();
            listener.Close();
         }
      }
   }
}
