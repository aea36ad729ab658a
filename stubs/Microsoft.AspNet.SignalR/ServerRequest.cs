// Stand-in for SignalR's view of an HTTP request: the OWIN environment entries of the
// HttpListener host (the caller's and the server's address and port) and the query string.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;

namespace Microsoft.AspNet.SignalR
{
   sealed class ServerRequest : IRequest
   {
      public ServerRequest(HttpListenerRequest request)
      {
         Environment = new Dictionary<string, object>
         {
            ["server.RemoteIpAddress"] = request.RemoteEndPoint?.Address.ToString(),
            ["server.RemotePort"] = request.RemoteEndPoint?.Port.ToString(),
            ["server.LocalIpAddress"] = request.LocalEndPoint?.Address.ToString(),
            ["server.LocalPort"] = request.LocalEndPoint?.Port.ToString(),
         };
         QueryString = new QueryStringCollection(request.QueryString);
      }

      public IDictionary<string, object> Environment { get; }

      public INameValueCollection QueryString { get; }
   }

   sealed class QueryStringCollection : INameValueCollection
   {
      readonly NameValueCollection values;

      public QueryStringCollection(NameValueCollection values) => this.values = values;

      public string this[string key] => values[key];

      public IEnumerator<KeyValuePair<string, string>> GetEnumerator() =>
         values.AllKeys.Where(key => key != null).Select(key => new KeyValuePair<string, string>(key, values[key])).GetEnumerator();

      IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
   }
}
