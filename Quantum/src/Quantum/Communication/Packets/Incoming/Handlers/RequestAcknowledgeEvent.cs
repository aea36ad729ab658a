/*
 * Answers each packet of this kind with an acknowledgement and ignores the packet's contents.
 */
namespace Quantum.Communication.Packets.Incoming.Handlers
{
    using Quantum.Communication.Packets.Outgoing.Misc;

    public class RequestAcknowledgeEvent : IPacketEvent
    {
        public void Parse(GameClient e, ClientPacket m)
        {
            e.SendPacket(new ActionAcknowledgedComposer());
        }
    }
}
