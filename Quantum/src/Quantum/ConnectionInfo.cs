/*
 * Wraps one client connection, either a raw TCP socket (through SocketConnection) or a Fleck
 * WebSocket, behind a single set of methods that branch on Type. Which transport is used is fixed
 * by the constructor called. StartPacketProcessing has to be called before any data flows: it
 * routes incoming bytes to HandleData, which passes them to Parser, and routes the transport's
 * close to OnDisconnect. OnDisconnect then unhooks those handlers and raises ConnectionChanged
 * with Closed. Sends and disconnects go to whichever transport is active, and a failed send closes
 * the connection.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using log4net;
using Quantum.Communication.Connections;
using Quantum.Communication.Interfaces;
using Quantum.Network;
using Fleck;

namespace Quantum.Communication
{
    public class ConnectionInformation : IDisposable
    {
        /// <summary>
        /// Handler for state changes; in this class it is raised only from OnDisconnect, with
        /// ConnectionState.Closed.
        /// </summary>
        public delegate void ConnectionChangeHandler(ConnectionInformation Info, ConnectionState State);
        public ConnectionInformation.ConnectionChangeHandler ConnectionChanged;
        public readonly uint ConnectionId;
        public readonly ConnectionType Type;

        public readonly string IpAddress;
        /// <summary>
        /// Public and replaceable at any time; when it is null, HandleData drops incoming bytes.
        /// </summary>
        public IDataParser Parser;

        /// <summary>
        /// Exactly one of Socket and WebSocket is set, matching Type; the other stays null.
        /// </summary>
        private SocketConnection Socket;
        private IWebSocketConnection WebSocket;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionInformation(uint ConnectionID, string IP, Socket Socket, IDataParser Parser)
        {
            this.Type = ConnectionType.Tcp;
            // The raw Socket is wrapped so that receiving and disconnect detection go through
            // SocketConnection events.
            this.Socket = new SocketConnection(Socket);
            this.ConnectionId = ConnectionID;
            this.IpAddress = IP;
            this.Parser = Parser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionInformation(uint ConnectionID, string IP, IWebSocketConnection WebSocket, IDataParser Parser)
        {
            // This constructor only builds websocket connections; Socket stays null here.
            this.Type = ConnectionType.WebSocket;
            this.WebSocket = WebSocket;
            this.ConnectionId = ConnectionID;
            this.IpAddress = IP;
            this.Parser = Parser;
        }

        /// <summary>
        /// Whether the connection must be encrypted before a login ticket is taken: none must; the
        /// handshake's key exchange is offered, and nothing says a connection must take it first.
        /// </summary>
        public bool RequiresEncryption()
        {
            return false;
        }

        #region WAZIQ
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool IsConnected()
        {
            // Any Type other than Tcp is treated as a WebSocket and reports Fleck's IsAvailable.
            if (this.Type != ConnectionType.Tcp)
                return this.WebSocket.IsAvailable;
            else
                return !this.Socket.IsDisconnected;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartPacketProcessing()
        {
            if (this.Type == ConnectionType.Tcp)
            {
                // Handlers are attached before BeginReceive, so the first bytes received already
                // reach HandleData and an early disconnect reaches OnDisconnect.
                this.Socket.DataReceived += new SocketConnection.DataReceivedHandler(this.HandleData);
                this.Socket.Disconnected += new SocketConnection.DisconnectedHandler(this.OnDisconnect);
                this.Socket.BeginReceive();
            }
            else if (this.Type == ConnectionType.WebSocket)
            {
                // Delegate.Combine appends to whatever OnBinary and OnClose already hold instead
                // of replacing them.
                this.WebSocket.OnBinary = (Action<byte[]>)Delegate.Combine(this.WebSocket.OnBinary, new Action<byte[]>(this.HandleData));
                this.WebSocket.OnClose = (Action)Delegate.Combine(this.WebSocket.OnClose, new Action(this.OnDisconnect));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Only closes the transport; ConnectionChanged fires later, through OnDisconnect, if
            // the transport reports the close.
            this.Disconnect();
        }

        #endregion

        /// <summary>
        /// The WebSocket a WebSocket connection runs over; null for a TCP connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IWebSocketConnection GetWebSocket()
        {
            return this.WebSocket;
        }

        /// <summary>
        /// Exposes IpAddress under this name.
        /// </summary>
        public string GMGFILLMLIGHIMCGGAGHJCGKEDHPLAALHCBB => IpAddress;

        /// <summary>
        /// Forwards to SendData, so failures there disconnect in the same way.
        /// </summary>
        public void DHGGHALBNLBKPDMMGCAEPAALNNKLFPGABPAL(byte[] packet) => SendData(packet);

        #region AALEY

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDisconnect()
        {
            if (this.Type == ConnectionType.Tcp)
            {
                // Removing a newly created delegate works because delegate equality compares
                // target and method, so it matches the one added in StartPacketProcessing.
                this.Socket.DataReceived -= new SocketConnection.DataReceivedHandler(this.HandleData);
                this.Socket.Disconnected -= new SocketConnection.DisconnectedHandler(this.OnDisconnect);
            }
            else if (this.Type == ConnectionType.WebSocket)
            {
                this.WebSocket.OnBinary = (Action<byte[]>)Delegate.Remove(this.WebSocket.OnBinary, new Action<byte[]>(this.HandleData));
                this.WebSocket.OnClose = (Action)Delegate.Remove(this.WebSocket.OnClose, new Action(this.OnDisconnect));
            }

            // Raised after unhooking, so the listener sees a connection that no longer feeds the
            // parser.
            ConnectionChanged(this, ConnectionState.Closed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void Disconnect()
        {
            // Every exception from closing is swallowed, so Disconnect never throws.
            try
            {

                if (this.Type == ConnectionType.Tcp)
                {
                    this.Socket.Disconnect();

                }
                else if (this.Type == ConnectionType.WebSocket)
                    this.WebSocket.Close();

            }
            catch { }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData(byte[] Packet)
        {
            try
            {
                if (this.Type == ConnectionType.Tcp)
                {
                    this.Socket.Send(Packet);
                    return;
                }
                else if (this.Type == ConnectionType.WebSocket)
                    this.WebSocket.Send(Packet);

            }
            catch (Exception)
            {
                // Any send failure closes the transport; the caller gets no exception and no
                // return value to check.
                Disconnect();
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void HandleData(byte[] Packet)
        {
            // Fleck delivers exactly one message per array, so the whole array length is the data
            // length.
            this.HandleData(Packet.Length, Packet);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void HandleData(int Length, byte[] buffer)
        {
            if (Parser != null)
                this.Parser.HandlePacketData(Length, buffer);
        }
        #endregion
    }
}
