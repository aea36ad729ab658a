using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    /// <summary>
    /// Reads nothing from the packet; leaving is decided by the session alone.
    /// </summary>
    public class ExitRoomEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            // The room the user is in lets it go through its room user manager, with the leave packet.
            session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()?.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC()?.GetRoomUserManager().DOODHJEALMLHICOELBHDBLCNKEIJENLLNLFJ(session, true);
        }
    }
}
