/*
 * Handles a cancel-trade request: once the packet manager accepts the connection, the sending
 * client's trading is cancelled, and the constructor hands the handler to Initialize.
 */
using System.Runtime.CompilerServices;
using VelraNia.Communication.Connections;
using VelraNia.Communication.Outgoing;
using log4net;
using Fleck;
using VelraNia.Core;

namespace VelraNia.Communication.Packets.Incoming.User
{
    partial class CancelTradeEvent : AbstractPacketHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandlePacket(SingleRoomMessageEvent Event, string Data, IWebSocketConnection Connection)
        {
            // Requests from a connection that fails this check stop here, with no reply and no
            // change to any trade.
            if (!VelraniaEnvironment.GetGame().GetPacketManager().IsValidConnection(Connection))
                return;
            Event.Client().CancelTrading(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CancelTradeEvent()
        {
            Initialize(this);
        }
    }
}
