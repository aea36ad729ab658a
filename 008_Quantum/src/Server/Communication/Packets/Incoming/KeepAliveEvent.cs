using Fleck;
using Server.Clients;
using Server.Communication;
using Server.Utilities;

namespace Server.Communication.Packets.Incoming
{
    internal class KeepAliveEvent : IPacketEvent
    {
        /// <summary>
        /// Receiving the message is enough; no reply or state change is needed.
        /// </summary>
        public void Parse(GameClient session, string message, IWebSocketConnection socket)
        {
        }

        public KeepAliveEvent()
        {
            RuntimeGuard.Initialize();
        }
    }
}
