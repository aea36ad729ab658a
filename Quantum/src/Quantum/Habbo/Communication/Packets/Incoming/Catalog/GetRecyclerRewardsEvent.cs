/*
 * Answers a recycler rewards request by sending a new composer, without reading anything from the
 * incoming packet.
 */
using Quantum.Habbo;
using Quantum.Communication;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    public class GetRecyclerRewardsEvent : IPacketEvent
    {
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            Session.SendPacket(new RecyclerRewardsComposer());
        }
    }
}
