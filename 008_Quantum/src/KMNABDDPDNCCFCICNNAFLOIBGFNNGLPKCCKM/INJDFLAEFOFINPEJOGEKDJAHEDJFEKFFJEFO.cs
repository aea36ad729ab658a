using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
    public sealed class INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO
    {
        private static readonly ILog Log = LogManager.GetLogger("KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO");

        private readonly ConcurrentDictionary<uint, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> _clients;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO()
        {
            _clients = new ConcurrentDictionary<uint, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN>(1, 100);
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
                client.Dispose();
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
