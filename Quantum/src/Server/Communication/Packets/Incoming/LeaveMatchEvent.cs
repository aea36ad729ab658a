using Fleck;
using Server.Clients;
using Server.Communication;
using Server.Utilities;

namespace Server.Communication.Packets.Incoming
{
    internal class LeaveMatchEvent : IPacketEvent
    {
        public void Parse(GameClient session, string message, IWebSocketConnection socket)
        {
            // A session without a player is ignored rather than treated as an error.
            session.GetPlayer()?.LeaveMatch();
        }

        public LeaveMatchEvent()
        {
            RuntimeGuard.Initialize();
        }
    }
}
