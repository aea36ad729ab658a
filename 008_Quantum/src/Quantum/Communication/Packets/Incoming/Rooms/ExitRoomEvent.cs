using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    /// <summary>
    /// Reads nothing from the packet; leaving is decided by the session alone.
    /// </summary>
    public class ExitRoomEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            QuantumEnvironment.GetGame().GetRoomSessionManager().LeaveRoom(session);
        }
    }
}
