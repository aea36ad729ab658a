/*
 * Adds one item from the sender's inventory to the trade they are in within their current room,
 * then refreshes the trade window. A missing client, user, room, trade or item ends it silently.
 */
using Trading = Quantum.Hotel.Trading;
using Quantum.Hotel.Packets;
using Items = Quantum.Items;
using Quantum.Core;
using Quantum.Rooms;
using Quantum.Clients;
using Quantum.Network;
using Quantum.Users;
using Quantum.Users.Inventory;

namespace Quantum.Hotel
{
    class TradingOfferItemEvent : IPacketEvent
    {
        public void Parse(GameClient e, ClientPacket m)
        {
            Trading.Trade s = null;
            if (e == null)
            return;
            if (e.GetUser() == null)
            return;
            Room o;
            if (!QuantumEnvironment.GetGame().GetRoomManager().TryGetRoom(e.GetUser().GetCurrentRoomId(), out o)) return;
            s = o.GetUserTrade(e.GetUser().GetId());
            if (s == null)
            return;
            // The packet's next int is the item id, looked up only in the sender's own inventory.
            Items.Item x = e.GetUser().GetInventoryComponent().GetItem(m.PopInt());
            if (x == null)
            return;
            // Caps each side at 1500 offered items; with 1500 already offered, the client gets
            // error -1 and nothing is added.
            if (s.GetTradeUser(e.GetUser().GetId()).OfferedItems.Count >= 1500)
            {
                e.SendError(-1);
                return;
            }
            s.OfferItem(e.GetUser().GetId(), x);
            s.UpdateTradeWindow();
        }
    }
}
