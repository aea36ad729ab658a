// Stand-in for Microsoft.Owin.Cors' middleware (the package isn't usable here: it needs Owin,
// which isn't served). A request with an Origin gets the CORS headers allowing it; a preflight
// (OPTIONS with Access-Control-Request-Method) is answered here and goes no further.
using System;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.Cors;

namespace Owin
{
   public static class CorsExtensions
   {
      public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
         => app.Use((context, next) =>
         {
            var request = context.ListenerContext.Request;
            var response = context.ListenerContext.Response;
            string origin = request.Headers["Origin"];
            if (String.IsNullOrEmpty(origin))
               return next();

            response.Headers["Access-Control-Allow-Origin"] = origin;
            response.Headers["Vary"] = "Origin";
            if (options.SupportsCredentials)
               response.Headers["Access-Control-Allow-Credentials"] = "true";

            string preflightMethod = request.Headers["Access-Control-Request-Method"];
            if (request.HttpMethod != "OPTIONS" || String.IsNullOrEmpty(preflightMethod))
               return next();

            response.Headers["Access-Control-Allow-Methods"] = preflightMethod;
            string preflightHeaders = request.Headers["Access-Control-Request-Headers"];
            if (!String.IsNullOrEmpty(preflightHeaders))
               response.Headers["Access-Control-Allow-Headers"] = preflightHeaders;
            response.StatusCode = 200;
            return Task.CompletedTask;
         });
   }
}
