/*
 * Reads one int from the packet and passes it to ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN on the
 * session's object, once GetHabbo returns non-null.
 */
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;

namespace Quantum.Communication.Packets.Incoming.Rooms.Actions
{
    class SetHomeRoomEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session.GetHabbo() == null)
                return;
            // Without a Habbo the int is never popped.
            session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(packet.PopInt());
        }
    }
}
