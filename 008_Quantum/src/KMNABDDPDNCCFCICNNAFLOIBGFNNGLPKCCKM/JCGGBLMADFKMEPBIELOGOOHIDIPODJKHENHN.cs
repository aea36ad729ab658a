using System;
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
    public class JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN
    {
        private static readonly ILog Log = LogManager.GetLogger("KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN");

        private readonly uint _id;
        private ConnectionInformation _connection;
        private GamePacketParser _packetParser;
        private object _habbo;
        private bool _disconnected;

        public ARC4 RC4Client;
        public int PingCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN(uint clientId, ConnectionInformation connection)
        {
            _id = clientId;
            _connection = connection;
        }

        public bool IsWebSocket => _connection != null && _connection.Type == ConnectionType.WebSocket;

        /// <summary>
        /// Registers the client and starts reading its connection; the first data switches the
        /// connection from the initial parser to the game parser.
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

        public void BEHINGIJCLGAJDMGMNICFNPOJDOMBDFNKPHH(BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK packet) => SendPacket((NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)packet);

        public void PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(int reason) => Disconnect(reason);
    }
}
