/*
 * Handles a client's trade-accept packet by finding the sender's current room and the trade they
 * are in there, then recording their acceptance. A missing client, user, room or trade ends the
 * handler silently.
 */
using Trading = Quantum.Hotel.Trading;
using Items = Quantum.Items;
using Quantum.Hotel.Packets;
using Quantum.Core;
using Quantum.Rooms;
using Quantum.Clients;
using Quantum.Network;
using Quantum.Users;
using Quantum.Users.Inventory;

namespace Quantum.Hotel
{
    class TradingAcceptEvent : IPacketEvent
    {
        public void Parse(GameClient e, ClientPacket m)
        {
            Trading.Trade s = null;
            if (e == null)
            return;
            if (e.GetUser() == null)
            return;
            if (!e.GetUser().IsInRoom())
            return;
            Room o;
            if (!QuantumEnvironment.GetGame().GetRoomManager().TryGetRoom(e.GetUser().GetCurrentRoomId(), out o)) return;
            // Null here means the user has no trade in this room.
            s = o.GetUserTrade(e.GetUser().GetId());
            if (s == null)
            return;
            s.Accept(e.GetUser().GetId());
        }
    }
}
