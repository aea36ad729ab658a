using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using log4net;
using AMIJDBNJJFMEPJFHGDFNFHINLNCOJPJHFABM;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using Quantum;
using Quantum.Communication;
using Quantum.Communication.Connections;
using Quantum.Communication.Interfaces;
using Quantum.Network;

namespace KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM
{
    /// <summary>
    /// One connected game client (GameClient): its connection, the parser that cuts its packets
    /// and the session the packet handlers work in.
    /// </summary>
    public partial class JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN
    {
        private static readonly ILog Log = LogManager.GetLogger("KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN");

        private readonly uint _id;
        private ConnectionInformation _connection;
        private GamePacketParser _packetParser;
        private object _habbo;
        private bool _disconnected;
        private readonly List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> _queuedPackets = new List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>();

        public ARC4 RC4Client;

        /// <summary>
        /// The client release the session speaks, set once by the release handler.
        /// </summary>
        public JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB;
        public int PingCount;

        /// <summary>
        /// The pings missed since the last answer, under the name the handlers use (a pong sets it
        /// to 0; a kick sets it past the limit so the next ping cycle drops the client).
        /// </summary>
        public int GIOKAOJOFJGKCPDFAEPHFENAOGAMACJIKGHM { get => PingCount; set => PingCount = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN(uint clientId, ConnectionInformation connection)
        {
            _id = clientId;
            _connection = connection;
        }

        public bool IsWebSocket => _connection != null && _connection.Type == ConnectionType.WebSocket;

        /// <summary>
        /// Registers the client and starts reading its connection; the first data switches the
        /// connection from the initial parser to the game parser. A web socket's text messages go to
        /// the web events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartConnection()
        {
            if (_connection == null)
                return;

            PingCount = 0;
            if (_connection.Parser is InitialPacketParser initialParser)
                initialParser.SwitchParserRequest += SwitchParserRequest;

            QuantumEnvironment.GetClientManager().RegisterConnection(this);
            _connection.StartPacketProcessing();
            if (IsWebSocket)
                _connection.GetWebSocket().OnMessage += OnWebMessage;
        }

        /// <summary>
        /// A text message on the client's web socket goes to the game's web events (module 31).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWebMessage(string message)
        {
            try
            {
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().HandleMessage(this, message, OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI());
            }
            catch (Exception e)
            {
                Logging.HandleException("Error in web event " + message + ": " + e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwitchParserRequest()
        {
            _packetParser = new GamePacketParser(this, _connection);
            _packetParser.OnNewPacket += OnNewPacket;

            byte[] data = (_connection.Parser as InitialPacketParser).CurrentData;
            _connection.Parser.Dispose();
            _connection.Parser = _packetParser;
            _connection.Parser.HandlePacketData(data.Length, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewPacket(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            try
            {
                QuantumEnvironment.GetPacketManager().TryExecutePacket(this, packet);
            }
            catch (Exception e)
            {
                Logging.HandleException("Error in packet " + packet.Id + ": " + e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionInformation GetConnection()
        {
            return _connection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetConnectionId()
        {
            return _id;
        }

        /// <summary>
        /// The logged-in user, or null before login.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetHabbo()
        {
            return _habbo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendPacket(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet)
        {
            if (packet == null || _connection == null)
                return;
            _connection.SendData(packet.GetBytes());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Disconnect(int reason)
        {
            if (_disconnected)
                return;
            _disconnected = true;
            Log.Debug("Disconnecting client " + _id + " (" + reason + ")");
            _connection?.Disconnect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            _packetParser?.Dispose();
            _packetParser = null;
            _connection?.Dispose();
            _connection = null;
            _habbo = null;
        }

        public void SendMessage(BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK packet) => SendPacket((NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)packet);

        public void PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(int reason) => Disconnect(reason);

        /// <summary>
        /// Set once the client is disconnecting: rooms send it nothing more and its actions end.
        /// </summary>
        public bool BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF => _disconnected;

        public ConnectionInformation JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM() => GetConnection();

        /// <summary>
        /// The session flag that keeps the mystery boxes away from it: the tracker makes no box for
        /// it and its clicks on a box do nothing; the navigator's settings carry it. Nothing sets
        /// it, so it reads false.
        /// </summary>
        public bool PNNLPOFPLCFKOLBFBLOBEFBJIFFMGNMFMPJI;

        public bool OHEDLICGNLIKAAGKBHFECFPNLGKGNJHOGGOJ() => PNNLPOFPLCFKOLBFBLOBEFBJIFFMGNMFMPJI;

        /// <summary>
        /// Holds a packet back until FNFJJI… sends the queue, so a burst (the room entry's data)
        /// goes out in one write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK packet)
        {
            if (packet == null)
                return;
            lock (_queuedPackets)
                _queuedPackets.Add((NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)packet);
        }

        /// <summary>
        /// Sends the queued packets in the order they were queued, back to back in one write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNFJJIBLFEEJNDFMHAODAGCONMIAAFELAMNK()
        {
            List<byte> data = new List<byte>();
            lock (_queuedPackets)
            {
                foreach (NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet in _queuedPackets)
                    data.AddRange(packet.GetBytes());
                _queuedPackets.Clear();
            }
            if (data.Count > 0)
                _connection?.SendData(data.ToArray());
        }

        /// <summary>
        /// The client's WebSocket, or null when it is connected over TCP (the HTML interface's
        /// messages need one).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Fleck.IWebSocketConnection OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() => _connection?.GetWebSocket();

        /// <summary>
        /// Sends a text message ("13|", "48|", …) to the HTML interface over the client's
        /// WebSocket; a TCP client has none and gets nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD(string data)
        {
            Fleck.IWebSocketConnection webSocket = OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI();
            if (webSocket == null || data == null)
                return;
            webSocket.Send(QuantumEnvironment.GetDefaultEncoding().GetBytes(data));
        }
    }
}
