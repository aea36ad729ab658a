// Stand-in for SignalR's connection state: one client connection's hubs, the messages queued
// for it with their ids (the cursor a client sends back as messageId), and whether a transport
// request of it is open, which the dispatcher's sweep uses to find connections that went away.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR
{
   sealed class ClientConnection
   {
      readonly object gate = new object();
      readonly List<KeyValuePair<long, string>> messages = new List<KeyValuePair<long, string>>();
      long lastMessageId;
      TaskCompletionSource<bool> messageArrived = NewSignal();
      int openTransports;
      CancellationTokenSource transport;
      DateTime lastActiveUtc = DateTime.UtcNow;

      public ClientConnection(string id, Type[] hubTypes, IRequest request)
      {
         Id = id;
         HubTypes = hubTypes;
         LastRequest = request;
      }

      public string Id { get; }

      public Type[] HubTypes { get; }

      /// <summary>The latest request of this connection; a disconnect found by the sweep is reported with it.</summary>
      public IRequest LastRequest { get; set; }

      /// <summary>Cancelled when the connection ends, so its open transport requests return.</summary>
      public CancellationTokenSource Ended { get; } = new CancellationTokenSource();

      public void Enqueue(string message)
      {
         TaskCompletionSource<bool> arrived;
         lock (gate)
         {
            messages.Add(new KeyValuePair<long, string>(++lastMessageId, message));
            arrived = messageArrived;
            messageArrived = NewSignal();
         }
         arrived.TrySetResult(true);
      }

      /// <summary>Forgets the messages up to the cursor a client has confirmed and returns those after
      /// it, with the cursor that follows them.</summary>
      public List<string> TakeAfter(long cursor, out long newCursor)
      {
         lock (gate)
         {
            messages.RemoveAll(m => m.Key <= cursor);
            newCursor = Math.Max(cursor, lastMessageId);
            return messages.Select(m => m.Value).ToList();
         }
      }

      public long LastMessageId
      {
         get { lock (gate) return lastMessageId; }
      }

      /// <summary>Completes when there is a message after the cursor.</summary>
      public Task WaitForMessageAsync(long cursor)
      {
         lock (gate)
            return lastMessageId > cursor ? Task.CompletedTask : messageArrived.Task;
      }

      /// <summary>Counts a transport request of the connection as open and ends the one before it,
      /// if that is still open, so messages go out only on the newest. The token ends with the
      /// request or the connection.</summary>
      public CancellationToken TransportOpened()
      {
         CancellationTokenSource previous, current = CancellationTokenSource.CreateLinkedTokenSource(Ended.Token);
         lock (gate)
         {
            openTransports++;
            previous = transport;
            transport = current;
         }
         previous?.Cancel();
         return current.Token;
      }

      public void TransportClosed()
      {
         lock (gate)
         {
            openTransports--;
            lastActiveUtc = DateTime.UtcNow;
         }
      }

      public void MarkActive()
      {
         lock (gate)
            lastActiveUtc = DateTime.UtcNow;
      }

      /// <summary>Whether no transport request has been open for longer than the timeout.</summary>
      public bool IsGone(TimeSpan disconnectTimeout)
      {
         lock (gate)
            return openTransports == 0 && DateTime.UtcNow - lastActiveUtc > disconnectTimeout;
      }

      static TaskCompletionSource<bool> NewSignal() => new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
   }
}
