using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Fleck;

namespace HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO
{
    /// <summary>
    /// The game's module 31: the web-socket connections logged-in users attached (the user attaches
    /// its client's socket). The web events answer only connections held here; a connection leaves
    /// when it closes.
    /// </summary>
    public sealed class KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA
    {
        private readonly ConcurrentDictionary<IWebSocketConnection, byte> _connections;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA()
        {
            _connections = new ConcurrentDictionary<IWebSocketConnection, byte>();
        }

        /// <summary>
        /// The start-up call the game makes before its loop; connections come as users attach
        /// them, so nothing is implied for it to do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP()
        {
        }

        /// <summary>
        /// Whether the connection was attached and is still open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(IWebSocketConnection connection)
        {
            return connection != null && _connections.ContainsKey(connection);
        }

        /// <summary>
        /// Attaches a connection; it leaves again when it closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KICPFJLMNOOIPOJMIEJFENJGJILPKGFOKGML(IWebSocketConnection connection)
        {
            if (connection == null || !_connections.TryAdd(connection, 0))
                return;
            connection.OnClose = (Action)Delegate.Combine(connection.OnClose, new Action(() => _connections.TryRemove(connection, out _)));
        }
    }
}
