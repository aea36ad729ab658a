// Stand-in for SignalR's hub endpoint settings, handed to MapSignalR.
namespace Microsoft.AspNet.SignalR
{
   public class HubConfiguration
   {
      /// <summary>Hub errors carry the exception's own message instead of a generic one.</summary>
      public bool EnableDetailedErrors { get; set; }

      /// <summary>GET answers are wrapped in the request's callback parameter when it has one.</summary>
      public bool EnableJSONP { get; set; }

      /// <summary>This stand-in serves no generated JavaScript proxies at /signalr/hubs either way.</summary>
      public bool EnableJavaScriptProxies { get; set; } = true;
   }
}
