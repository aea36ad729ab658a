// Stand-in for SignalR's hub base class and the caller context it hands each call: a new hub
// instance serves every invocation and connection event, with the request that carried it.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR
{
   public abstract class Hub
   {
      public HubCallerContext Context { get; set; }

      public virtual Task OnConnected() => Task.CompletedTask;

      public virtual Task OnReconnected() => Task.CompletedTask;

      public virtual Task OnDisconnected(bool stopCalled) => Task.CompletedTask;
   }

   public class HubCallerContext
   {
      public HubCallerContext(IRequest request, string connectionId)
      {
         Request = request;
         ConnectionId = connectionId;
      }

      public string ConnectionId { get; }

      public IRequest Request { get; }

      public INameValueCollection QueryString => Request.QueryString;
   }

   /// <summary>The HTTP request behind a hub call, with its OWIN environment.</summary>
   public interface IRequest
   {
      IDictionary<string, object> Environment { get; }

      INameValueCollection QueryString { get; }
   }

   public interface INameValueCollection : IEnumerable<KeyValuePair<string, string>>
   {
      string this[string key] { get; }
   }
}
