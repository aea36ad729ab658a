using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using log4net;
using Quantum;
using Quantum.Communication;

namespace KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM
{
    /// <summary>
    /// The client manager: the game clients by connection id, created as connections arrive and
    /// disposed as they close.
    /// </summary>
    public sealed partial class INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO
    {
        private static readonly ILog Log = LogManager.GetLogger("KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO");

        private readonly ConcurrentDictionary<uint, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> _clients;
        private readonly ConcurrentDictionary<int, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> _userIdRegister;
        private readonly ConcurrentDictionary<string, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> _usernameRegister;
        private readonly Queue _timedOutConnections;
        private readonly Stopwatch _clientPingStopwatch;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO()
        {
            _clients = new ConcurrentDictionary<uint, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN>(1, 100);
            _userIdRegister = new ConcurrentDictionary<int, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN>();
            _usernameRegister = new ConcurrentDictionary<string, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN>();
            _timedOutConnections = new Queue();
            _clientPingStopwatch = new Stopwatch();
            _clientPingStopwatch.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAndStartClient(uint connectionId, ConnectionInformation connection)
        {
            new JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN(connectionId, connection).StartConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterConnection(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            _clients.TryAdd(client.GetConnectionId(), client);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeConnection(uint connectionId)
        {
            if (_clients.TryRemove(connectionId, out JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client))
            {
                UnregisterClient(client);
                client.Dispose();
            }
        }

        /// <summary>
        /// Registers a logged-in client under its user's id and name. When the user is already
        /// online, the older client is the one disconnected; both registers then point at the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterClient(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, int userId, string username)
        {
            if (_userIdRegister.TryGetValue(userId, out JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN oldClient))
            {
                Log.Warn(string.Format("Disconnecting client {0} {1} for overlapping", userId, username));
                oldClient.Disconnect(-1);
            }
            _usernameRegister.AddOrUpdate(username.ToLower(), client, (k, v) => client);
            _userIdRegister.AddOrUpdate(userId, client, (k, v) => client);
        }

        /// <summary>
        /// Drops a client from the user registers (when its connection closes).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnregisterClient(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            foreach (var entry in _userIdRegister.Where(entry => entry.Value == client).ToList())
                ((ICollection<KeyValuePair<int, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN>>)_userIdRegister).Remove(entry);
            foreach (var entry in _usernameRegister.Where(entry => entry.Value == client).ToList())
                ((ICollection<KeyValuePair<string, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN>>)_usernameRegister).Remove(entry);
        }

        /// <summary>
        /// The client the user with this id is logged in on, or null when the user is offline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(int userId)
        {
            return _userIdRegister.TryGetValue(userId, out JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client) ? client : null;
        }

        /// <summary>
        /// The client the user with this name is logged in on (any case), or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(string username)
        {
            return _usernameRegister.TryGetValue(username.ToLower(), out JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client) ? client : null;
        }

        /// <summary>
        /// The clients of those of the users that are online.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> NEPGLIIPOLPNMKEBFGOFEFMLMKPEKANNJHIF(IEnumerable<int> userIds)
        {
            foreach (int userId in userIds)
            {
                JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                if (client != null)
                    yield return client;
            }
        }

        /// <summary>
        /// Whether another logged-in client shares this client's address (the client itself
        /// counts, so true means at least one other).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DOCOPPPENGGAJALLPDPNGJKNKDGCDJOONDPA(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            string ipAddress = client.GetConnection().IpAddress;
            int connectionCount = 0;
            foreach (var onlineClient in _userIdRegister.Values)
            {
                if (onlineClient.GetConnection() == null || onlineClient.GetConnection().IpAddress != ipAddress)
                    continue;
                connectionCount++;
            }
            return connectionCount > 1;
        }

        /// <summary>
        /// The logged-in clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN()
        {
            return _userIdRegister.Values;
        }

        /// <summary>
        /// The game loop's pass: pings the clients (at most every 10 seconds) and drops the ones
        /// that missed too many pings in the same pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            TestClientConnections();
            HandleTimeouts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TestClientConnections()
        {
            if (_clientPingStopwatch.ElapsedMilliseconds < 10000)
                return;
            _clientPingStopwatch.Restart();

            lock (_timedOutConnections.SyncRoot)
            {
                foreach (var client in _clients.Values)
                {
                    // Only logged-in clients are pinged; a logged-in client may miss up to 20
                    // pings, one not logged in up to 5.
                    if (client.GetHabbo() != null)
                        client.SendPacket(new Quantum.Communication.Packets.Outgoing.Handshake.PingComposer());
                    int maxMissedPings = client.GetHabbo() != null ? 20 : 5;
                    if (++client.PingCount <= maxMissedPings)
                        continue;
                    _timedOutConnections.Enqueue(client);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleTimeouts()
        {
            if (_timedOutConnections.Count <= 0)
                return;

            lock (_timedOutConnections.SyncRoot)
            {
                while (_timedOutConnections.Count > 0)
                {
                    var client = (JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)_timedOutConnections.Dequeue();
                    Log.Info((client.GetConnection() != null ? client.GetConnection().IpAddress : "noip") + " timed out");
                    DisposeConnection(client.GetConnectionId());
                }
            }
        }

        /// <summary>
        /// The periodic clean-up's pass: disposes the clients that were disconnected but are still
        /// held, as their closing connection would have.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OHBEOCDKPDPBALAOICNDDAOFKAPCJAJOILFK()
        {
            foreach (var client in _clients.Values.Where(client => client.BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF).ToList())
                DisposeConnection(client.GetConnectionId());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseAll()
        {
            try
            {
                foreach (var client in _clients.Values.ToList())
                    client?.Disconnect(12);
            }
            catch (Exception e)
            {
                Logging.LogCriticalException("ERROR IN GCLIENT CLOSE " + e);
            }
            _clients.Clear();
            Log.Info("Connections closed.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetConnectionCount()
        {
            return _clients.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> GetConnectedClients()
        {
            return _clients.Values;
        }
    }
}
