using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Fleck;
using GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF;
using Newtonsoft.Json;

namespace HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO
{
    /// <summary>
    /// The game's module 31: the web-socket connections logged-in users attached (the user attaches
    /// its client's socket). The web events answer only connections held here; a connection leaves
    /// when it closes. It holds the web events too, and runs the one a web-socket text message names.
    /// </summary>
    public sealed partial class KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA
    {
        private readonly ConcurrentDictionary<IWebSocketConnection, byte> _connections;
        private readonly ConcurrentDictionary<int, BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO> _events;

        /// <summary>
        /// The web events under the numbers a message's MEVENT gives. No file numbers them: these
        /// numbers are the server's own, one per event class in the order of the class names
        /// (NKLJCM…, which came in later, skipped: 10), then the plain-named ones under the free
        /// numbers, then NKLJCM… (15).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA()
        {
            _connections = new ConcurrentDictionary<IWebSocketConnection, byte>();
            _events = new ConcurrentDictionary<int, BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO>();
            _events.TryAdd(1, new AEEIHNEIFOKAAPABIOLGLEBMOFHFHCLPNFFH());
            _events.TryAdd(2, new DEADDOIPFCBKDBMMBAAHNBILAJDMADMJDNHG());
            _events.TryAdd(3, new FBBCNHPCCDJHGMNPGBDDMIAMNBIGBIIBHNOM());
            _events.TryAdd(4, new HBPGMMLAPMILPAEBIEFLDJAGLDCKMDHFEJNA());
            _events.TryAdd(5, new JGJAJNHKOIBIGOAADMOLKBONGMMIDBECGPDH());
            _events.TryAdd(6, new JHGFIIDGJCICACLDCFNILLAKDJPPCHMLJBNB());
            _events.TryAdd(7, new KAMDNDKJHCHAECNJKFFHDBDDOCCJMOIFONLD());
            _events.TryAdd(8, new KHOEHIBBNGJKPPHGAKHEKEFFHLDHMMLNILDB());
            _events.TryAdd(9, new MBMPJKDDENFIKAHKICOFFOOLEGJKLONPOKAE());
            _events.TryAdd(10, new Quantum.Communication.WebSockets.Events.KeyboardWalkEvent());
            _events.TryAdd(11, new OFMPEJJPHEKICLAICHKKEIFLOHGBKMFMLCPJ());
            _events.TryAdd(12, new OGJMAALBJCNCHNJOKOKODKHOEGNEBPJLIELC());
            _events.TryAdd(13, new Quantum.Communication.WebSockets.Events.DeveloperToolsEvent());
            _events.TryAdd(14, new VelraNia.Communication.Packets.Incoming.User.GetOnlineCountEvent());
            _events.TryAdd(15, new NKLJCMLMOANDLMDLBNDAACKLPKKALEAJFEMH());
            // EventsThree: another game's keep-alive and player action, under numbers of the group's block.
            _events.TryAdd(4187, new Server.Communication.Packets.Incoming.KeepAliveEvent());
            _events.TryAdd(4188, new Server.Communication.Packets.Incoming.PlayerActionEvent());
            // CatalogEvents: the host status and the help box (numbers from that group's own block).
            _events.TryAdd(4227, new Quantum.Communication.WebSockets.Events.HostStatusEvent());
            _events.TryAdd(4228, new Quantum.Communication.WebSockets.Events.HelperBoxEvent());
        }

        /// <summary>
        /// Runs a text message a client's web socket sent ({"MEVENT": number, "MDATA": text}): the
        /// event of that number gets the client, the text and the socket; an unknown number does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleMessage(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, IWebSocketConnection connection)
        {
            Quantum.HabboHotel.Web.WebEvent webEvent = JsonConvert.DeserializeObject<Quantum.HabboHotel.Web.WebEvent>(message);
            if (webEvent != null && _events.TryGetValue(webEvent.Header, out BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO handler))
                handler.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(session, webEvent.Data, connection);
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
