// Stand-in for SignalR's hub endpoint: the middleware MapSignalR puts at /signalr. It speaks the
// SignalR 2 protocol of the .NET client over server-sent events or long polling: negotiate,
// connect, reconnect, poll, start, send (hub invocations and their results), abort and ping, and
// it queues the hub's calls to clients for the connection they are meant for.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.Owin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR
{
   sealed class HubDispatcher
   {
      const string BasePath = "/signalr";
      const string ServerSentEvents = "serverSentEvents";
      const string LongPolling = "longPolling";

      static readonly ConcurrentDictionary<string, ClientConnection> Connections = new ConcurrentDictionary<string, ClientConnection>(StringComparer.Ordinal);
      static readonly ConcurrentDictionary<string, Type> HubTypes = new ConcurrentDictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
      static readonly JsonSerializer DefaultSerializer = new JsonSerializer();
      // Ends connections that have had no transport request open for the disconnect timeout.
      static readonly Timer Sweeper = new Timer(_ => Sweep(), null, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(2));

      readonly HubConfiguration configuration;

      public HubDispatcher(HubConfiguration configuration) => this.configuration = configuration;

      public async Task HandleAsync(OwinContext context, Func<Task> next)
      {
         HttpListenerContext http = context.ListenerContext;
         string path = http.Request.Url.AbsolutePath;
         if (!path.Equals(BasePath, StringComparison.OrdinalIgnoreCase) && !path.StartsWith(BasePath + "/", StringComparison.OrdinalIgnoreCase))
         {
            await next();
            return;
         }

         var request = new ServerRequest(http.Request);
         try
         {
            switch (path.Substring(BasePath.Length).TrimEnd('/').ToLowerInvariant())
            {
               case "/negotiate":
                  await NegotiateAsync(http, request);
                  break;
               case "/ping":
                  await WriteJsonAsync(http, "{\"Response\":\"pong\"}");
                  break;
               case "/connect":
                  await ConnectAsync(http, request, false);
                  break;
               case "/reconnect":
                  await ConnectAsync(http, request, true);
                  break;
               case "/poll":
               case "":
                  await PollAsync(http, request);
                  break;
               case "/start":
                  await StartAsync(http, request);
                  break;
               case "/send":
                  await SendAsync(http, request);
                  break;
               case "/abort":
                  await AbortAsync(http, request);
                  break;
               default:
                  await WriteErrorAsync(http, HttpStatusCode.NotFound, "Unknown SignalR request.");
                  break;
            }
         }
         catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
         {
            // The client went away while it was being answered.
         }
         catch (Exception ex)
         {
            Trace.TraceError("SignalR request {0} failed: {1}", path, ex);
            try
            {
               await WriteErrorAsync(http, HttpStatusCode.InternalServerError, ErrorMessage(ex));
            }
            catch
            {
            }
         }
      }

      async Task NegotiateAsync(HttpListenerContext http, ServerRequest request)
      {
         ResolveHubs(request.QueryString["connectionData"]);
         ConfigurationManager settings = GlobalHost.Configuration;
         string connectionId = Guid.NewGuid().ToString("D");
         var negotiation = new JObject
         {
            ["Url"] = BasePath,
            // The token names the connection in every later request.
            ["ConnectionToken"] = connectionId,
            ["ConnectionId"] = connectionId,
            ["KeepAliveTimeout"] = settings.KeepAlive.HasValue ? (JToken)(settings.KeepAlive.Value.TotalSeconds * 2) : JValue.CreateNull(),
            ["DisconnectTimeout"] = settings.DisconnectTimeout.TotalSeconds,
            ["ConnectionTimeout"] = settings.ConnectionTimeout.TotalSeconds,
            // Only server-sent events and long polling are served.
            ["TryWebSockets"] = false,
            ["ProtocolVersion"] = request.QueryString["clientProtocol"] ?? "1.4",
            ["TransportConnectTimeout"] = 5.0,
            ["LongPollDelay"] = 0.0,
         };
         await WriteJsonAsync(http, negotiation.ToString(Formatting.None));
      }

      async Task ConnectAsync(HttpListenerContext http, ServerRequest request, bool reconnect)
      {
         string transport = request.QueryString["transport"];
         if (transport != ServerSentEvents && transport != LongPolling)
         {
            await WriteErrorAsync(http, HttpStatusCode.BadRequest, "Protocol error: Unknown transport.");
            return;
         }
         string connectionId = ConnectionIdOf(request);
         Type[] hubTypes = ResolveHubs(request.QueryString["connectionData"]);
         long cursor = CursorOf(request);

         ClientConnection connection;
         if (!reconnect)
         {
            connection = new ClientConnection(connectionId, hubTypes, request);
            Connections[connectionId] = connection;
            try
            {
               await RaiseAsync(connection, request, hub => hub.OnConnected());
            }
            catch
            {
               ((ICollection<KeyValuePair<string, ClientConnection>>)Connections).Remove(new KeyValuePair<string, ClientConnection>(connectionId, connection));
               throw;
            }
         }
         else
         {
            // A reconnect may come for a connection this server no longer holds (it timed out,
            // or the server restarted): the hubs decide in OnReconnected whether it may go on.
            if (!Connections.TryGetValue(connectionId, out connection))
            {
               connection = Connections.GetOrAdd(connectionId, id => new ClientConnection(id, hubTypes, request));
               // The client's cursor counts messages of the connection this server no longer holds.
               cursor = 0;
            }
            connection.LastRequest = request;
            connection.MarkActive();
            try
            {
               await RaiseAsync(connection, request, hub => hub.OnReconnected());
            }
            catch (Exception ex)
            {
               // A refused reconnect ends the connection, and the error tells the client so.
               await EndAsync(connection, request, false);
               string refusal = new JObject { ["E"] = ErrorMessage(ex) }.ToString(Formatting.None);
               if (transport == ServerSentEvents)
                  await StreamAsync(http, null, refusal, 0);
               else
                  await WriteJsonAsync(http, refusal);
               return;
            }
         }

         if (transport == ServerSentEvents)
         {
            string first = null;
            if (!reconnect)
            {
               List<string> pending = connection.TakeAfter(cursor, out cursor);
               first = PersistentResponse(cursor, pending, true);
            }
            await StreamAsync(http, connection, first, cursor);
         }
         else if (!reconnect)
         {
            List<string> pending = connection.TakeAfter(cursor, out cursor);
            await WriteJsonAsync(http, PersistentResponse(cursor, pending, true));
         }
         else
            await RespondToPollAsync(http, connection, cursor, false);
      }

      async Task PollAsync(HttpListenerContext http, ServerRequest request)
      {
         if (!Connections.TryGetValue(ConnectionIdOf(request), out ClientConnection connection))
         {
            await WriteJsonAsync(http, new JObject { ["E"] = "The connection has ended." }.ToString(Formatting.None));
            return;
         }
         connection.LastRequest = request;
         await RespondToPollAsync(http, connection, CursorOf(request), true);
      }

      /// <summary>Answers a long poll with the messages after the cursor, waiting for one up to the
      /// connection timeout when asked to and there is none yet.</summary>
      async Task RespondToPollAsync(HttpListenerContext http, ClientConnection connection, long cursor, bool wait)
      {
         CancellationToken superseded = connection.TransportOpened();
         try
         {
            if (wait)
            {
               Task timeout = Task.Delay(GlobalHost.Configuration.ConnectionTimeout, superseded);
               await Task.WhenAny(connection.WaitForMessageAsync(cursor), timeout);
            }
            List<string> messages = connection.TakeAfter(cursor, out cursor);
            await WriteJsonAsync(http, PersistentResponse(cursor, messages, false));
         }
         finally
         {
            connection.TransportClosed();
         }
      }

      /// <summary>Holds a server-sent events stream open, writing the first message, then each
      /// message for the connection as it is queued, and keep-alives in between. Without a
      /// connection it writes only the first message.</summary>
      static async Task StreamAsync(HttpListenerContext http, ClientConnection connection, string first, long cursor)
      {
         HttpListenerResponse response = http.Response;
         response.StatusCode = 200;
         response.ContentType = "text/event-stream";
         response.SendChunked = true;
         response.Headers["Cache-Control"] = "no-cache";
         Stream output = response.OutputStream;

         if (connection == null)
         {
            await WriteEventAsync(output, "initialized");
            await WriteEventAsync(output, first);
            return;
         }
         CancellationToken ended = connection.TransportOpened();
         try
         {
            await WriteEventAsync(output, "initialized");
            if (first != null)
               await WriteEventAsync(output, first);
            while (!ended.IsCancellationRequested)
            {
               Task message = connection.WaitForMessageAsync(cursor);
               TimeSpan? keepAlive = GlobalHost.Configuration.KeepAlive;
               Task delay = Task.Delay(keepAlive ?? Timeout.InfiniteTimeSpan, ended);
               await Task.WhenAny(message, delay);
               if (ended.IsCancellationRequested)
                  break;
               if (message.IsCompleted)
               {
                  List<string> messages = connection.TakeAfter(cursor, out cursor);
                  await WriteEventAsync(output, PersistentResponse(cursor, messages, false));
               }
               else
                  await WriteEventAsync(output, "{}");
            }
         }
         finally
         {
            connection.TransportClosed();
         }
      }

      async Task StartAsync(HttpListenerContext http, ServerRequest request)
      {
         if (!Connections.TryGetValue(ConnectionIdOf(request), out ClientConnection connection))
         {
            await WriteErrorAsync(http, HttpStatusCode.NotFound, "The connection has ended.");
            return;
         }
         connection.MarkActive();
         await WriteJsonAsync(http, "{\"Response\":\"started\"}");
      }

      async Task SendAsync(HttpListenerContext http, ServerRequest request)
      {
         string connectionId = ConnectionIdOf(request);
         if (Connections.TryGetValue(connectionId, out ClientConnection connection))
         {
            connection.LastRequest = request;
            connection.MarkActive();
         }

         string body;
         using (var reader = new StreamReader(http.Request.InputStream, http.Request.ContentEncoding ?? Encoding.UTF8))
            body = await reader.ReadToEndAsync();
         string data = null;
         foreach (string field in body.Split('&'))
         {
            int equals = field.IndexOf('=');
            if (equals > 0 && field.Substring(0, equals) == "data")
               data = WebUtility.UrlDecode(field.Substring(equals + 1));
         }
         if (data == null)
         {
            await WriteErrorAsync(http, HttpStatusCode.BadRequest, "The send request carries no data.");
            return;
         }

         // The result goes back as the answer to the send, which the client reads like a
         // message it received.
         await WriteJsonAsync(http, await InvokeAsync(connectionId, request, data));
      }

      /// <summary>Runs one hub method invocation ({"H","M","A","I"}) on a new hub instance and
      /// returns its result ({"I","R"}) or error ({"I","E"}).</summary>
      async Task<string> InvokeAsync(string connectionId, ServerRequest request, string data)
      {
         JsonSerializer serializer = Serializer;
         JObject invocation;
         using (var reader = new JsonTextReader(new StringReader(data))
         {
            DateParseHandling = serializer.DateParseHandling,
            DateTimeZoneHandling = serializer.DateTimeZoneHandling,
            FloatParseHandling = serializer.FloatParseHandling,
            Culture = serializer.Culture,
         })
            invocation = JObject.Load(reader);
         string hubName = (string)invocation["H"];
         string methodName = (string)invocation["M"];
         string invocationId = (string)invocation["I"];
         JArray arguments = invocation["A"] as JArray ?? new JArray();

         object result;
         MethodInfo method;
         try
         {
            Type hubType = FindHub(hubName) ?? throw new InvalidOperationException($"'{hubName}' Hub could not be resolved.");
            method = FindMethod(hubType, methodName, arguments.Count)
               ?? throw new InvalidOperationException($"'{methodName}' method could not be resolved on hub '{hubName}' for {arguments.Count} argument(s).");
            object[] values = method.GetParameters().Select((parameter, i) => arguments[i].ToObject(parameter.ParameterType, serializer)).ToArray();
            object returned = method.Invoke(CreateHub(hubType, request, connectionId), values);
            if (returned is Task task)
            {
               await task;
               result = method.ReturnType.IsGenericType ? method.ReturnType.GetProperty("Result").GetValue(task) : null;
            }
            else
               result = returned;
         }
         catch (Exception ex)
         {
            Exception error = Unwrap(ex);
            Trace.TraceError("Hub method {0}.{1} failed: {2}", hubName, methodName, error);
            return WriteJson(writer =>
            {
               writer.WriteStartObject();
               writer.WritePropertyName("I");
               writer.WriteValue(invocationId);
               writer.WritePropertyName("E");
               writer.WriteValue(configuration.EnableDetailedErrors ? error.Message : $"There was an error invoking Hub method '{hubName}.{methodName}'.");
               writer.WriteEndObject();
            });
         }

         bool hasResult = method.ReturnType != typeof(void) && method.ReturnType != typeof(Task);
         return WriteJson(writer =>
         {
            writer.WriteStartObject();
            writer.WritePropertyName("I");
            writer.WriteValue(invocationId);
            if (hasResult)
            {
               writer.WritePropertyName("R");
               serializer.Serialize(writer, result);
            }
            writer.WriteEndObject();
         });
      }

      async Task AbortAsync(HttpListenerContext http, ServerRequest request)
      {
         if (Connections.TryGetValue(ConnectionIdOf(request), out ClientConnection connection))
            await EndAsync(connection, request, true);
         http.Response.StatusCode = 200;
      }

      /// <summary>Queues a hub's call of a client method for the connection; a connection that is
      /// gone gets nothing.</summary>
      internal static void SendToClient(string connectionId, string hubName, string method, object[] args)
      {
         if (connectionId == null || !Connections.TryGetValue(connectionId, out ClientConnection connection))
            return;
         JsonSerializer serializer = Serializer;
         connection.Enqueue(WriteJson(writer =>
         {
            writer.WriteStartObject();
            writer.WritePropertyName("H");
            writer.WriteValue(hubName);
            writer.WritePropertyName("M");
            writer.WriteValue(method);
            writer.WritePropertyName("A");
            writer.WriteStartArray();
            foreach (object arg in args ?? new object[0])
               serializer.Serialize(writer, arg);
            writer.WriteEndArray();
            writer.WriteEndObject();
         }));
      }

      static void Sweep()
      {
         foreach (ClientConnection connection in Connections.Values)
            if (connection.IsGone(GlobalHost.Configuration.DisconnectTimeout))
               _ = EndAsync(connection, connection.LastRequest, false);
      }

      /// <summary>Forgets the connection, ends its open transport requests and tells its hubs.</summary>
      static async Task EndAsync(ClientConnection connection, IRequest request, bool stopCalled)
      {
         if (!((ICollection<KeyValuePair<string, ClientConnection>>)Connections).Remove(new KeyValuePair<string, ClientConnection>(connection.Id, connection)))
            return;
         connection.Ended.Cancel();
         try
         {
            await RaiseAsync(connection, request, hub => hub.OnDisconnected(stopCalled));
         }
         catch (Exception ex)
         {
            Trace.TraceError("Hub disconnect handler failed for {0}: {1}", connection.Id, Unwrap(ex));
         }
      }

      static async Task RaiseAsync(ClientConnection connection, IRequest request, Func<Hub, Task> handler)
      {
         foreach (Type hubType in connection.HubTypes)
            await handler(CreateHub(hubType, request, connection.Id));
      }

      static Hub CreateHub(Type hubType, IRequest request, string connectionId)
      {
         var hub = (Hub)Activator.CreateInstance(hubType);
         hub.Context = new HubCallerContext(request, connectionId);
         return hub;
      }

      /// <summary>The hubs a client names in connectionData: [{"Name":"hub"},...].</summary>
      static Type[] ResolveHubs(string connectionData)
      {
         if (string.IsNullOrEmpty(connectionData))
            return new Type[0];
         return JArray.Parse(connectionData)
            .Select(hub => (string)hub["Name"] ?? (string)hub["name"])
            .Select(name => FindHub(name) ?? throw new InvalidOperationException($"'{name}' Hub could not be resolved."))
            .ToArray();
      }

      static Type FindHub(string name)
      {
         if (string.IsNullOrEmpty(name))
            return null;
         if (HubTypes.TryGetValue(name, out Type found))
            return found;
         foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
         {
            Type[] types;
            try
            {
               types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
               types = ex.Types.Where(t => t != null).ToArray();
            }
            found = types.FirstOrDefault(t => typeof(Hub).IsAssignableFrom(t) && !t.IsAbstract && t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (found != null)
               return HubTypes[name] = found;
         }
         return null;
      }

      /// <summary>A hub method by the name clients call it (its HubMethodName, else its own name) and
      /// its number of parameters.</summary>
      static MethodInfo FindMethod(Type hubType, string name, int argumentCount) =>
         hubType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(m => !m.IsSpecialName && m.GetBaseDefinition().DeclaringType != typeof(Hub) && m.GetBaseDefinition().DeclaringType != typeof(object))
            .FirstOrDefault(m => string.Equals(m.GetCustomAttribute<HubMethodNameAttribute>()?.MethodName ?? m.Name, name, StringComparison.OrdinalIgnoreCase)
               && m.GetParameters().Length == argumentCount);

      static string ConnectionIdOf(ServerRequest request)
      {
         string token = request.QueryString["connectionToken"];
         if (string.IsNullOrEmpty(token))
            throw new InvalidOperationException("The connection id is in the incorrect format.");
         return token;
      }

      static long CursorOf(ServerRequest request) =>
         long.TryParse(request.QueryString["messageId"], NumberStyles.None, CultureInfo.InvariantCulture, out long cursor) ? cursor : 0;

      /// <summary>{"C":cursor,"S":1,"M":[messages]}; S marks the first message of a new connection.</summary>
      static string PersistentResponse(long cursor, List<string> messages, bool initialize) =>
         "{\"C\":\"" + cursor.ToString(CultureInfo.InvariantCulture) + "\"" + (initialize ? ",\"S\":1" : "") + ",\"M\":[" + string.Join(",", messages) + "]}";

      static JsonSerializer Serializer => GlobalHost.DependencyResolver.GetService(typeof(JsonSerializer)) as JsonSerializer ?? DefaultSerializer;

      static string WriteJson(Action<JsonWriter> write)
      {
         var text = new StringWriter(CultureInfo.InvariantCulture);
         using (var writer = new JsonTextWriter(text))
            write(writer);
         return text.ToString();
      }

      string ErrorMessage(Exception ex) =>
         configuration.EnableDetailedErrors ? Unwrap(ex).Message : "An error occurred on the server.";

      static Exception Unwrap(Exception ex)
      {
         while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
            ex = ex.InnerException;
         return ex;
      }

      static Task WriteEventAsync(Stream output, string data)
      {
         // JSON needs no line breaks outside its strings, and an event's data must have none.
         byte[] bytes = Encoding.UTF8.GetBytes("data: " + data.Replace("\r", "").Replace("\n", "") + "\n\n");
         return WriteAndFlushAsync(output, bytes);
      }

      static async Task WriteAndFlushAsync(Stream output, byte[] bytes)
      {
         await output.WriteAsync(bytes, 0, bytes.Length);
         await output.FlushAsync();
      }

      Task WriteJsonAsync(HttpListenerContext http, string json)
      {
         string callback = http.Request.QueryString["callback"];
         bool jsonp = configuration.EnableJSONP && !string.IsNullOrEmpty(callback);
         http.Response.StatusCode = 200;
         http.Response.ContentType = jsonp ? "application/javascript; charset=UTF-8" : "application/json; charset=UTF-8";
         http.Response.Headers["Cache-Control"] = "no-cache";
         byte[] bytes = Encoding.UTF8.GetBytes(jsonp ? callback + "(" + json + ");" : json);
         http.Response.ContentLength64 = bytes.Length;
         return WriteAndFlushAsync(http.Response.OutputStream, bytes);
      }

      static Task WriteErrorAsync(HttpListenerContext http, HttpStatusCode status, string message)
      {
         http.Response.StatusCode = (int)status;
         http.Response.ContentType = "text/plain; charset=UTF-8";
         byte[] bytes = Encoding.UTF8.GetBytes(message);
         http.Response.ContentLength64 = bytes.Length;
         return WriteAndFlushAsync(http.Response.OutputStream, bytes);
      }
   }
}
