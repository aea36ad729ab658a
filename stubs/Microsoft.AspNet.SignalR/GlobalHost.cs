// Stand-in for SignalR's process-wide host: the dependency resolver (where the JSON serializer
// for hub arguments and results is registered), the connection timeouts, and the connection
// manager that reaches a hub's clients from outside a hub call.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR
{
   public static class GlobalHost
   {
      public static DefaultDependencyResolver DependencyResolver { get; } = new DefaultDependencyResolver();

      public static ConfigurationManager Configuration { get; } = new ConfigurationManager();

      public static ConnectionManager ConnectionManager { get; } = new ConnectionManager();
   }

   public class DefaultDependencyResolver
   {
      readonly ConcurrentDictionary<Type, Func<object>> activators = new ConcurrentDictionary<Type, Func<object>>();

      public void Register(Type serviceType, Func<object> activator) => activators[serviceType] = activator;

      public object GetService(Type serviceType) => activators.TryGetValue(serviceType, out var activator) ? activator() : null;
   }

   public class ConfigurationManager
   {
      TimeSpan disconnectTimeout = TimeSpan.FromSeconds(30);

      /// <summary>How long a long poll is held open before it returns empty.</summary>
      public TimeSpan ConnectionTimeout { get; set; } = TimeSpan.FromSeconds(110);

      /// <summary>How long a connection may have no transport before it counts as gone. Setting it
      /// also sets the keep-alive to a third of it, so a client misses two keep-alives first.</summary>
      public TimeSpan DisconnectTimeout
      {
         get => disconnectTimeout;
         set
         {
            disconnectTimeout = value;
            KeepAlive = TimeSpan.FromTicks(value.Ticks / 3);
         }
      }

      /// <summary>Interval of keep-alive messages on streaming transports; null sends none.</summary>
      public TimeSpan? KeepAlive { get; set; } = TimeSpan.FromSeconds(10);
   }

   public class ConnectionManager
   {
      public IHubContext GetHubContext<T>() where T : Hub => new HubContext(typeof(T).Name);
   }

   public interface IHubContext
   {
      HubClients Clients { get; }
   }

   sealed class HubContext : IHubContext
   {
      public HubContext(string hubName) => Clients = new HubClients(hubName);

      public HubClients Clients { get; }
   }

   public class HubClients
   {
      readonly string hubName;

      internal HubClients(string hubName) => this.hubName = hubName;

      /// <summary>The client on one connection; calls to a connection that is gone are dropped.</summary>
      public IClientProxy Client(string connectionId) => new ClientProxy(hubName, connectionId);
   }

   public interface IClientProxy
   {
      /// <summary>Calls a method on the client; the task ends once the call is queued for it.</summary>
      Task Invoke(string method, params object[] args);
   }

   sealed class ClientProxy : IClientProxy
   {
      readonly string hubName;
      readonly string connectionId;

      public ClientProxy(string hubName, string connectionId)
      {
         this.hubName = hubName;
         this.connectionId = connectionId;
      }

      public Task Invoke(string method, params object[] args)
      {
         HubDispatcher.SendToClient(connectionId, hubName, method, args);
         return Task.CompletedTask;
      }
   }
}
