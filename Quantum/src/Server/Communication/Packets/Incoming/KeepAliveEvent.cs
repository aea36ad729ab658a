using Fleck;
using Quantum.Runtime;

namespace Server.Communication.Packets.Incoming
{
    internal class KeepAliveEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        /// <summary>
        /// Receiving the message is enough; no reply or state change is needed.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient session, string message, IWebSocketConnection socket)
        {
        }

        public KeepAliveEvent()
        {
            RuntimeGuard.Initialize();
        }
    }
}
