/*
 * Accepts raw socket and web socket connections, enforces a total limit, a per-address limit and a
 * one-second gap after a recorded attempt, then hands each admitted connection to the client
 * manager. Init must run after construction: it subscribes OnConnectionEvent to both listeners and
 * starts the socket listener through ResumeListening. connectionCounts holds the live count per
 * address; it rises on admission and falls when a connection reports Closed, which also resumes
 * listening. Destroy stops both listeners.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Fleck;
using log4net;
using Quantum.Communication.Connections;
using Quantum.Communication.Interfaces;
using Quantum.Core;

#nullable disable
namespace Quantum.Communication;

public class ConnectionHandling
{
  public static readonly ILog Log;
  private readonly EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.SocketListener socketManager;
  private readonly EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.GameWebSocketListener webSocketManager;
  private bool disposed;
  private IDataParser parser;
  public bool AcceptingConnections;
  public readonly int MaxConnections;
  public readonly int MaxConnectionsPerIp;
  public uint ConnectionCounter;
  /// <summary>
  /// An address is removed once its count drops to zero, so summing the values gives the live
  /// total.
  /// </summary>
  private ConcurrentDictionary<string, int> connectionCounts;
  /// <summary>
  /// Keyed by address; IsConnectionAllowed reads LastAttempt from an entry here to enforce the
  /// one-second gap.
  /// </summary>
  private ConcurrentDictionary<string, ConnectionAttempt> connectionAttempts;

  public ConnectionHandling(ConfigurationData config)
  {
    this.disposed = false;
    this.connectionCounts = new ConcurrentDictionary<string, int>();
    this.connectionAttempts = new ConcurrentDictionary<string, ConnectionAttempt>();
    // int.Parse throws if either setting is missing or not a whole number, so construction fails.
    this.MaxConnections = int.Parse(config.GetValue("game.connection.conlimit"));
    this.MaxConnectionsPerIp = int.Parse(config.GetValue("game.connection.conperip"));
    this.ConnectionCounter = 0U;
    // Each connection receives a Clone of this parser, not this instance.
    this.parser = new InitialPacketParser();
    this.socketManager = new EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.SocketListener(this, config);
    this.webSocketManager = new EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.GameWebSocketListener(config);
  }

  public void Init()
  {
    this.AcceptingConnections = true;
    this.socketManager.OnConnection += new EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.SocketListener.ConnectionHandler(this.OnConnectionEvent);
    this.webSocketManager.ConnectionReceived += new EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.GameWebSocketListener.ConnectionHandler(this.OnConnectionEvent);
    this.ResumeListening();
  }

  /// <summary>
  /// Only the socket listener is restarted here. It runs from Init and after every closed
  /// connection, so accepting resumes once the total drops below MaxConnections.
  /// </summary>
  public void ResumeListening()
  {
    if (!this.CanAcceptConnections())
      return;
    if (this.socketManager.IsAccepting)
      return;
    this.socketManager.WaitForConnection();
  }

  public bool CanAcceptConnections() => this.AcceptingConnections && this.GetConnectionCount() < this.MaxConnections;

  /// <summary>
  /// Empty addresses are never stored by SetConnectionCount, so their connections are not in this
  /// total.
  /// </summary>
  public int GetConnectionCount()
  {
    int num = 0;
    foreach (int current in this.connectionCounts.Values)
      num += current;
    return num;
  }

  private void OnConnectionEvent(ConnectionListener listener, object connection)
  {
    ConnectionInformation information = null;
    // The id is taken before any check, so denied connections also use up an id.
    uint connectionId = ++this.ConnectionCounter;
    // Stays empty for a raw socket when the listener has HideRemoteAddress; an empty address reads
    // a count of 0 and no attempt is recorded for it.
    string ipAddress = string.Empty;
    bool isWebSocket = connection is IWebSocketConnection;
    try
    {
      if (isWebSocket)
      {
        if (listener.GetFlags().Contains(ListenerFlag.UseForwardedHeader))
          ipAddress = ConnectionHandling.GetForwardedAddress(connection as IWebSocketConnection);
        else
          ipAddress = (connection as IWebSocketConnection).ConnectionInfo.ClientIpAddress;
      }
      else if (!listener.GetFlags().Contains(ListenerFlag.HideRemoteAddress))
      {
        ipAddress = ((IPEndPoint) (connection as Socket).RemoteEndPoint).Address.ToString();
      }

      // Denied connections are closed and never counted.
      if (!this.IsConnectionAllowed(ipAddress))
      {
        ConnectionHandling.Log.Warn((object) (ipAddress + " denied. closing."));
        if (isWebSocket)
          (connection as IWebSocketConnection).Close();
        else
          (connection as Socket).Close();
        return;
      }

      this.IncrementConnectionCount(ipAddress);
      if (isWebSocket)
        information = new ConnectionInformation(connectionId, ipAddress, connection as IWebSocketConnection, this.parser.Clone() as IDataParser);
      else
        information = new ConnectionInformation(connectionId, ipAddress, connection as Socket, this.parser.Clone() as IDataParser);
      // A Closed state reported here releases the count and the client.
      information.ConnectionChanged += new ConnectionInformation.ConnectionChangeHandler(this.OnConnectionChanged);
      QuantumEnvironment.GetClientManager().CreateAndStartClient(information.ConnectionId, information);
    }
    catch (Exception ex)
    {
      // Any exception from address lookup, admission or client creation is logged and not
      // rethrown.
      ConnectionHandling.Log.Error((object) ("Error in ConnectionHandling: " + ex.ToString()));
    }
  }

  private static string GetForwardedAddress(IWebSocketConnection connection)
  {
    string forwarded;
    if (!connection.ConnectionInfo.Headers.TryGetValue(EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.GameWebSocketListener.CloudflareIpHeader, out forwarded) || string.IsNullOrWhiteSpace(forwarded))
      return connection.ConnectionInfo.ClientIpAddress;
    string[] entries = forwarded.Split(',');
    string last = entries[entries.Length - 1].Trim();
    return string.IsNullOrEmpty(last) ? connection.ConnectionInfo.ClientIpAddress : last;
  }

  /// <summary>
  /// At MaxConnectionsPerIp live connections the address is denied and a Denied attempt recorded.
  /// Otherwise an address with a recorded attempt must wait a full second: an attempt 0.6 s after
  /// it is refused, and that refusal does not refresh the record.
  /// </summary>
  private bool IsConnectionAllowed(string ipAddress)
  {
    if (this.GetConnectionCountForIp(ipAddress) >= this.MaxConnectionsPerIp)
    {
      this.RegisterAttempt(ipAddress, ConnectionAttempt.AttemptState.Denied);
      return false;
    }
    ConnectionAttempt attempt;
    if (!this.connectionAttempts.TryGetValue(ipAddress, out attempt))
      return true;
    TimeSpan timeSpan = DateTime.Now - attempt.LastAttempt;
    return timeSpan.TotalSeconds >= 1.0;
  }

  private void OnConnectionChanged(ConnectionInformation information, ConnectionState state)
  {
    if (state != ConnectionState.Closed)
      return;
    this.CloseConnection(information);
    this.ResumeListening();
  }

  /// <summary>
  /// Failures here go to Logging.HandleException.
  /// </summary>
  private void CloseConnection(ConnectionInformation information)
  {
    try
    {
      this.DecrementConnectionCount(information.IpAddress);
      QuantumEnvironment.GetClientManager().DisposeConnection(information.ConnectionId);
      information.Dispose();
    }
    catch (Exception ex)
    {
      Logging.HandleException(ex.ToString());
    }
  }

  /// <summary>
  /// The lock makes the read-then-write atomic against DecrementConnectionCount; the concurrent
  /// dictionary alone does not cover both steps.
  /// </summary>
  private void IncrementConnectionCount(string ipAddress)
  {
    lock (this.connectionCounts)
      this.SetConnectionCount(ipAddress, this.GetConnectionCountForIp(ipAddress) + 1);
  }

  /// <summary>
  /// State and Refresh are applied before TryAdd, so a new entry is complete when it becomes
  /// visible. Empty addresses are ignored.
  /// </summary>
  public void RegisterAttempt(string ipAddress, ConnectionAttempt.AttemptState state)
  {
    bool isNew = false;
    if (string.IsNullOrEmpty(ipAddress))
      return;
    ConnectionAttempt attempt;
    if (!this.connectionAttempts.TryGetValue(ipAddress, out attempt))
    {
      attempt = new ConnectionAttempt();
      isNew = true;
    }
    attempt.SetState(state);
    attempt.Refresh();
    if (isNew)
      this.connectionAttempts.TryAdd(ipAddress, attempt);
  }

  private void DecrementConnectionCount(string ipAddress)
  {
    if (string.IsNullOrEmpty(ipAddress))
      return;
    lock (this.connectionCounts)
      this.SetConnectionCount(ipAddress, this.GetConnectionCountForIp(ipAddress) - 1);
  }

  /// <summary>
  /// The key is removed first and only re-added for a positive count, so zero or below leaves no
  /// entry.
  /// </summary>
  private void SetConnectionCount(string ipAddress, int count)
  {
    if (string.IsNullOrEmpty(ipAddress))
      return;
    int num;
    this.connectionCounts.TryRemove(ipAddress, out num);
    if (count > 0)
      this.connectionCounts.TryAdd(ipAddress, count);
  }

  private int GetConnectionCountForIp(string ipAddress) => this.connectionCounts.TryGetValue(ipAddress, out int count) ? count : 0;

  /// <summary>
  /// The disposed flag makes repeat calls do nothing. Setting AcceptingConnections to false stops
  /// ResumeListening from restarting the socket listener.
  /// </summary>
  public void Destroy()
  {
    if (this.disposed)
      return;
    this.AcceptingConnections = false;
    this.disposed = true;
    this.socketManager.Shutdown();
    this.webSocketManager.Stop();
  }

  static ConnectionHandling()
  {
    ConnectionHandling.Log = LogManager.GetLogger("Quantum.Communication.ConnectionHandling");
  }
}
