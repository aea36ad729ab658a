/*
 * Keeps track of every open game connection and every logged-in user, and uses that state to look
 * up, message and time out clients. Connections are held in one map keyed by connection id, while
 * logged-in users sit in two more registers keyed by user id and by username. Broadcasts, staff
 * alerts, IP checks and counts read the user-id register, so they reach only clients that have
 * completed login. A periodic OnCycle pings clients every ten seconds, counts unanswered rounds
 * per connection, queues those over a limit and then disposes them. Shutdown sends a final message
 * to each connection, disconnects it and clears the connection map.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Quantum.Communication.Packets.Outgoing;
using Quantum.Communication.Packets.Outgoing.Handshake;
using Quantum.Communication.Revisions;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.Users.Messenger;
using Quantum.Net;
using log4net;
namespace Quantum.HabboHotel.GameClients
{
    /// <summary>
    /// One instance holds all three registers; the registers are concurrent dictionaries, while the
    /// timeout queue is guarded by its own SyncRoot lock.
    /// </summary>
    public sealed class GameClientManager
    {
        private static readonly ILog _log = LogManager.GetLogger("Quantum.HabboHotel.GameClients.GameClientManager");
        /// <summary>
        /// Every connection that called RegisterConnection, logged in or not, keyed by connection
        /// id; entries leave through DisposeConnection or CloseAll.
        /// </summary>
        private ConcurrentDictionary<uint, GameClient> _clients;
        /// <summary>
        /// Logged-in clients only, one per user id; RegisterClient replaces an older client for the
        /// same id.
        /// </summary>
        private ConcurrentDictionary<int, GameClient> _userIdRegister;
        private ConcurrentDictionary<string, GameClient> _usernameRegister;
        /// <summary>
        /// Non-generic queue filled by TestClientConnections and drained by HandleTimeouts, both
        /// under its SyncRoot monitor.
        /// </summary>
        private readonly Queue _timedOutConnections;
        /// <summary>
        /// Started in the constructor and restarted on each ping round, so it measures time since
        /// the last round.
        /// </summary>
        private readonly Stopwatch _clientPingStopwatch;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameClientManager()
        {
            // Concurrency level 1 and an initial capacity of 100 buckets.
            _clients = new ConcurrentDictionary<uint, GameClient>(1, 100);
            _userIdRegister = new ConcurrentDictionary<int, GameClient>();
            _usernameRegister = new ConcurrentDictionary<string, GameClient>();
            _timedOutConnections = new Queue();
            _clientPingStopwatch = new Stopwatch();
            _clientPingStopwatch.Start();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnCycle()
        {
            // Pinging runs first so clients it queues are disposed in the same cycle.
            TestClientConnections();
            HandleTimeouts();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameClient GetClientByUserId(int userId)
        {
            GameClient client;
            if (_userIdRegister.TryGetValue(userId, out client))
            {
                return client;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameClient GetClientByUsername(string username)
        {
            GameClient client;
            // The key is lower-cased before lookup, so the match is only found if the entry was
            // stored lower-case.
            if (_usernameRegister.TryGetValue(username.ToLower(), out client))
            {
                return client;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetClientByMachineId(string machineId, out GameClient client)
        {
            client = null;
            // Linear scan over logged-in clients; the first match wins when several share a
            // machine id.
            foreach (var onlineClient in _userIdRegister.Values)
            {
                if (onlineClient.MachineId == machineId)
                {
                    client = onlineClient;
                    break;
                }
            }
            return client != null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUsers()
        {
            _log.Info("Saving " + _userIdRegister.Keys.Count + " users");
            // A single query adapter is shared for all users, and a failing save is swallowed so
            // the remaining users are still saved.
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                foreach (var client in _userIdRegister.Values)
                {
                    if (client.GetHabbo() != null)
                    {
                        try
                        {
                            dbClient.RunQuery(client.GetHabbo().GetSaveQuery());
                        }
                        catch { }
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateClientUsername(GameClient client, string oldUsername, string newUsername, bool keepOldUsername)
        {
            if (client == null)
            {
                return false;
            }
            if (!_usernameRegister.TryAdd(newUsername.ToLower(), client))
            {
                return true;
            }
            if (!keepOldUsername)
            {
                return _usernameRegister.TryRemove(oldUsername.ToLower(), out client);
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasDuplicateIp(GameClient client)
        {
            // The given client must have a connection, since its address is read without a check.
            string ipAddress = client.GetConnection().IpAddress;
            int connectionCount = 0;
            // The count includes the client itself when it is registered. Example: the client plus
            // one other user on the same address gives 2, so the result is true; an unregistered
            // client needs two others.
            foreach (var onlineClient in _userIdRegister.Values)
            {
                if (onlineClient.GetConnection() == null || onlineClient.GetConnection().IpAddress != ipAddress)
                {
                    continue;
                }
                connectionCount++;
            }
            if (connectionCount > 1)
            {
                return true;
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<int> GetUserIdsByIp(GameClient client)
        {
            // This is an iterator, so the address is read and the scan runs only when the result
            // is enumerated, not when the method is called.
            string ipAddress = client.GetConnection().IpAddress;
            foreach (GameClient onlineClient in _userIdRegister.Values)
            {
                if (onlineClient == null || onlineClient.GetConnection() == null || onlineClient.GetConnection().IpAddress != ipAddress)
                {
                    continue;
                }
                // The caller's own id is yielded too if it is in the register.
                yield return onlineClient.GetHabbo().GetId();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<GameClient> GetClientsByIp(GameClient client)
        {
            string ipAddress = client.GetConnection().IpAddress;
            foreach (GameClient onlineClient in _userIdRegister.Values)
            {
                if (onlineClient == null || onlineClient.GetConnection() == null || onlineClient.GetConnection().IpAddress != ipAddress)
                {
                    continue;
                }
                yield return onlineClient;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUsernameById(int userId)
        {
            // Online clients answer from memory; only offline users cost a database query.
            GameClient client = GetClientByUserId(userId);
            if (client != null)
            {
                return client.GetHabbo().GetUsername();
            }
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT username FROM users WHERE id = @id LIMIT 1");
                dbClient.AddParameter("id", userId);
                return dbClient.GetString();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<GameClient> GetClientsById(IEnumerable<int> users)
        {
            // Lazy; ids with no logged-in client are silently skipped.
            foreach (int user in users)
            {
                GameClient client = GetClientByUserId(user);
                if (client != null)
                {
                    yield return client;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<GameClient> GetClientsById(Dictionary<int, MessengerBuddy>.KeyCollection users)
        {
            foreach (int user in users)
            {
                GameClient client = GetClientByUserId(user);
                if (client != null)
                {
                    yield return client;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StaffAlert(ServerPacket packet, int excludeId = 0, int minimumRank = 5)
        {
            // Sends to every logged-in client whose rank is at least minimumRank, skipping the one
            // with excludeId. With the defaults, rank 5 and above receive it and no user is
            // excluded unless one has id 0.
            foreach (GameClient client in _userIdRegister.Values)
            {
                if (client.GetHabbo() == null)
                {
                    continue;
                }
                if (client.GetHabbo().GetRank() < minimumRank)
                {
                    continue;
                }
                if (client.GetHabbo().GetId() == excludeId)
                {
                    continue;
                }
                client.SendPacket(packet);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRankOnline(int rank)
        {
            foreach (GameClient client in _userIdRegister.Values)
            {
                if (client.GetHabbo() == null)
                {
                    continue;
                }
                // Exact match only; higher ranks do not count.
                if (client.GetHabbo().GetRank() == rank)
                {
                    return true;
                }
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendPacket(ServerPacket packet, string senderUsername = "")
        {
            if (packet == null)
            {
                return;
            }
            // Starting at -1 forces serialization for the first client in the loop.
            int revisionId = -1;
            byte[] packetBytes = null;
            // Sorting by revision id groups clients so the packet is serialized once per revision
            // instead of once per client. Example: revisions 2, 1, 2 become 1, 2, 2, giving two
            // GetBytes calls.
            foreach (GameClient client in _userIdRegister.Values.OrderBy(c => c.Revision.Id))
            {
                if (client.GetHabbo() == null)
                {
                    continue;
                }
                if (client.Revision.Id != revisionId)
                {
                    revisionId = client.Revision.Id;
                    packetBytes = packet.GetBytes(client.Revision);
                }
                // With a sender name, users who ignore that sender are skipped; the bytes are
                // still prepared first so the revision cache stays in step.
                if (string.IsNullOrEmpty(senderUsername) == false)
                {
                    if (!client.GetHabbo().GetIgnores().AcceptsMessagesFrom(senderUsername))
                    {
                        continue;
                    }
                }
                client.GetConnection()?.SendData(packetBytes);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendString(string data, string senderUsername = "")
        {
            // Unlike SendPacket this sends the raw string through each client's own SendString,
            // with no per-revision encoding.
            foreach (var client in _userIdRegister.Values)
            {
                if (client.GetHabbo() == null)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(senderUsername) == false)
                {
                    if (!client.GetHabbo().GetIgnores().AcceptsMessagesFrom(senderUsername))
                    {
                        continue;
                    }
                }
                client.SendString(data);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAndStartClient(uint connectionId, ConnectionInformation connection)
        {
            // The manager keeps no reference here; the client only enters the connection map
            // through RegisterConnection.
            new GameClient(connectionId, connection).StartConnection();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterConnection(GameClient client)
        {
            // TryAdd leaves an existing entry for the same connection id in place.
            _clients.TryAdd(client.GetConnectionId(), client);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeConnection(uint connectionId)
        {
            GameClient client;
            // Dispose is only called when this call removed the entry, so a repeated call for the
            // same id does nothing.
            if (_clients.TryRemove(connectionId, out client))
            {
                client.Dispose();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterClient(GameClient client, int userId, string username)
        {
            GameClient oldClient;
            // When the user id is already online, the older client is the one disconnected.
            // Both registers are then pointed at the new client.
            if (_userIdRegister.TryGetValue(userId, out oldClient))
            {
                _log.Warn(String.Format("[GameClientManager] Disconnecting client {0} {1} for overlapping", userId, username));
                oldClient.Disconnect(-1);
            }
            // Both registers are overwritten unconditionally; the username is stored exactly as
            // passed.
            _usernameRegister.AddOrUpdate(username, client, (k, v) => client);
            _userIdRegister.AddOrUpdate(userId, client, (k, v) => client);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnregisterClient(int userId, string username, string prefix)
        {
            GameClient client;
            // Removes by both keys without checking that the entries belong to the same client.
            _userIdRegister.TryRemove(userId, out client);
            _usernameRegister.TryRemove(username, out client);
            // With a prefix, the name with the prefix cut off and lower-cased is removed as well,
            // so a prefixed display name also clears its plain entry.
            if (string.IsNullOrEmpty(prefix))
            {
                return;
            }
            if (username.Length <= 1)
            {
                return;
            }
            _usernameRegister.TryRemove(username.Substring(prefix.Length).ToLower(), out client);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseAll()
        {
            try
            {
                // ToList copies the connections first, so disconnects that change the map do not
                // disturb the loop.
                foreach (var client in GetConnectedClients().ToList())
                {
                    if (client == null)
                    {
                        continue;
                    }
                    client.SendString("4|1");
                    client.Disconnect(12);
                }
            }
            catch (Exception e)
            {
                Logging.LogCriticalException("ERROR IN GCLIENT CLOSE " + e.ToString());
            }
            _clients.Clear();
            _log.Info("Conexiones cerradas.");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TestClientConnections()
        {
            // OnCycle may run often, but a ping round happens at most once every 10 seconds.
            if (_clientPingStopwatch.ElapsedMilliseconds < 10000)
            {
                return;
            }
            _clientPingStopwatch.Restart();
            // The ping reaches only logged-in clients, yet every connection's counter is raised
            // below.
            SendPacket(new PingComposer(), "");
            object queueSyncRoot = _timedOutConnections.SyncRoot;
            bool acquiredQueueLock = false;
            try
            {
                Monitor.Enter(queueSyncRoot, ref acquiredQueueLock);
                foreach (var client in _clients.Values)
                {
                    // Logged-in clients may miss 20 rounds, others 5. Example: a connection
                    // without a user reaches 6 on the sixth round, about a minute in, and is
                    // queued.
                    int maxMissedPings = client.GetHabbo() != null ? 20 : 5;
                    int pingCount = ++client.PingCount;
                    if (pingCount <= maxMissedPings)
                    {
                        continue;
                    }
                    // A client stays over the limit until its counter is lowered, so it can be
                    // queued again on later rounds.
                    _timedOutConnections.Enqueue(client);
                }
            }
            finally
            {
                if (acquiredQueueLock)
                {
                    Monitor.Exit(queueSyncRoot);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleTimeouts()
        {
            // Unlocked quick exit; the real drain happens under the lock.
            if (_timedOutConnections.Count <= 0)
            {
                return;
            }
            object queueSyncRoot = _timedOutConnections.SyncRoot;
            bool acquiredQueueLock = false;
            try
            {
                GameClient client = null;
                Monitor.Enter(queueSyncRoot, ref acquiredQueueLock);
                while (_timedOutConnections.Count > 0)
                {
                    // Logs by username when logged in, otherwise by address or "noip", then
                    // removes and disposes the connection by id.
                    client = (GameClient)_timedOutConnections.Dequeue();
                    if (client.GetHabbo() != null)
                    {
                        _log.Info(client.GetHabbo().GetUsername() + " timed out");
                    }
                    else
                    {
                        _log.Info((client.GetConnection() != null ? client.GetConnection().IpAddress : "noip") + " timed out");
                    }
                    DisposeConnection(client.GetConnectionId());
                }
            }
            finally
            {
                if (acquiredQueueLock)
                {
                    Monitor.Exit(queueSyncRoot);
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCount()
        {
            // Counts logged-in users, the same value as GetOnlineCount; GetConnectionCount counts
            // all connections.
            return _userIdRegister.Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetOnlineCount()
        {
            return _userIdRegister.Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Tuple<int, int> GetRevisionCounts()
        {
            int Ph63Users = 0, Ph613Users = 0;
            foreach (var User in _userIdRegister.Values)
            {
                if (User.GetRevisionType() == RevisionType.AIR63_201604071643_880109953)
                {
                    Ph613Users++;
                }
                if (User.IsWebSocket)
                {
                    Ph63Users++;
                }
            }
            return Tuple.Create(Ph613Users, Ph63Users);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetConnectionCount()
        {
            return _clients.Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<GameClient> GetClientsByPermission(Permission permission)
        {
            // Filters logged-in clients into a new list, so later changes to the register do not
            // affect the result.
            return _userIdRegister.Values.Where(_item_idom_var => _item_idom_var.HasPermission(permission)).ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<GameClient> GetClients()
        {
            // Returns a point-in-time copy of the logged-in clients, not a live view.
            return _userIdRegister.Values;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<GameClient> GetConnectedClients()
        {
            // A point-in-time copy of all connections, including ones that have not logged in.
            return _clients.Values;
        }
    }
}
