/*
 * Answers a gift wrapping configuration request with a new composer and ignores the incoming
 * packet's contents.
 */
using Quantum.Habbo;
using Quantum.Communication;
using Quantum.Habbo.Communication.Packets.Outgoing.Catalog;

namespace Quantum.Habbo.Communication.Packets.Incoming.Catalog
{
    class GetGiftWrappingConfigurationEvent : IPacketEvent
    {
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            Session.SendPacket(new GiftWrappingConfigurationComposer());
        }
    }
}
