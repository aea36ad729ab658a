// Stand-in for SignalR's OWIN registration: MapSignalR puts the hub endpoint at /signalr in the
// app's pipeline; requests for other paths go on to the next middleware.
using Microsoft.AspNet.SignalR;

namespace Owin
{
   public static class OwinExtensions
   {
      public static IAppBuilder MapSignalR(this IAppBuilder builder, HubConfiguration configuration) =>
         builder.Use(new HubDispatcher(configuration).HandleAsync);
   }
}
