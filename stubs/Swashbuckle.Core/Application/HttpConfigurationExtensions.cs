// Stand-in for Swashbuckle.Core's Web API hook-up (the package isn't served here): a route
// answering with the Swagger document of an API version, and one serving the UI's assets.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Routing;
using Newtonsoft.Json;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
   public static class HttpConfigurationExtensions
   {
      public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, string routeTemplate, Action<SwaggerDocsConfig> configure = null)
      {
         SwaggerDocsConfig config = new SwaggerDocsConfig();
         configure?.Invoke(config);
         httpConfig.Routes.MapHttpRoute("swagger_docs" + routeTemplate, routeTemplate, null, new { apiVersion = @".+" }, new SwaggerDocsHandler(httpConfig, config));
         return new SwaggerEnabledConfiguration(httpConfig);
      }
   }

   public class SwaggerEnabledConfiguration
   {
      readonly HttpConfiguration httpConfig;

      internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig) => this.httpConfig = httpConfig;

      public void EnableSwaggerUi(string routeTemplate, Action<SwaggerUiConfig> configure = null)
      {
         SwaggerUiConfig config = new SwaggerUiConfig();
         configure?.Invoke(config);
         httpConfig.Routes.MapHttpRoute("swagger_ui" + routeTemplate, routeTemplate, null, null, new SwaggerUiHandler(config));
      }
   }

   internal class SwaggerDocsHandler : HttpMessageHandler
   {
      static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, Formatting = Formatting.Indented };

      readonly SwaggerGenerator generator;
      readonly SwaggerDocsConfig config;

      public SwaggerDocsHandler(HttpConfiguration httpConfig, SwaggerDocsConfig config)
      {
         generator = new SwaggerGenerator(httpConfig, config);
         this.config = config;
      }

      protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
      {
         string apiVersion = request.GetRouteData().Values["apiVersion"]?.ToString();
         if (apiVersion != config.Info.version)
            return Task.FromResult(request.CreateErrorResponse(HttpStatusCode.NotFound, $"Unknown API version: {apiVersion}"));

         Uri rootUrl = new Uri(request.RequestUri.GetLeftPart(UriPartial.Authority) + request.GetRequestContext().VirtualPathRoot);
         SwaggerDocument swaggerDoc = generator.GetSwagger(rootUrl);
         return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
         {
            Content = new StringContent(JsonConvert.SerializeObject(swaggerDoc, SerializerSettings), Encoding.UTF8, "application/json")
         });
      }
   }

   // Serves the asset the route's {assetPath} names ("index" when it names none) from the
   // assembly embedding it; an HTML page gets the injected scripts before its </body>.
   internal class SwaggerUiHandler : HttpMessageHandler
   {
      readonly SwaggerUiConfig config;

      public SwaggerUiHandler(SwaggerUiConfig config) => this.config = config;

      protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
      {
         string assetPath = request.GetRouteData().Values["assetPath"]?.ToString();
         if (String.IsNullOrEmpty(assetPath))
            assetPath = "index";

         Stream stream = config.Assets.TryGetValue(assetPath, out var asset) ? asset.Assembly.GetManifestResourceStream(asset.ResourceName) : null;
         if (stream == null)
            return Task.FromResult(request.CreateResponse(HttpStatusCode.NotFound));

         string mediaType = MediaType(asset.ResourceName);
         HttpContent content;
         if (mediaType == "text/html" && config.InjectedScripts.Count > 0)
         {
            string html;
            using (StreamReader reader = new StreamReader(stream))
               html = reader.ReadToEnd();
            string scripts = String.Concat(config.InjectedScripts.Select(s => $"<script type=\"text/javascript\" src=\"{s}\"></script>"));
            int bodyEnd = html.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
            html = bodyEnd < 0 ? html + scripts : html.Insert(bodyEnd, scripts);
            content = new StringContent(html, Encoding.UTF8, mediaType);
         }
         else
         {
            content = new StreamContent(stream);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaType);
         }
         return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = content });
      }

      static string MediaType(string resourceName)
      {
         switch (Path.GetExtension(resourceName).ToLowerInvariant())
         {
            case ".html": case ".htm": return "text/html";
            case ".js": return "application/javascript";
            case ".css": return "text/css";
            case ".json": return "application/json";
            case ".png": return "image/png";
            case ".gif": return "image/gif";
            case ".jpg": case ".jpeg": return "image/jpeg";
            case ".svg": return "image/svg+xml";
            default: return "application/octet-stream";
         }
      }
   }
}
