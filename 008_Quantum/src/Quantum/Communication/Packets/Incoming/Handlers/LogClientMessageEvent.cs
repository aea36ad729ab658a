namespace Quantum.Communication.Packets.Incoming.Handlers
{
    using System.Runtime.CompilerServices;
    public class LogClientMessageEvent : Quantum.Communication.IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(Quantum.Game.Clients.GameClient session, Quantum.Communication.Packets.Incoming.ClientPacket packet)
        {
            if (session.GetPlayer() != null)
            {
                string message = (string)PopString(packet);
                Quantum.Game.Logs.LogManager.Log(Quantum.Game.Logs.LogType.ClientMessage, session, message, 24);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogClientMessageEvent()
        {
            Quantum.Core.Startup.EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PopString(object packet)
        {
            return ((Quantum.Communication.Packets.Incoming.ClientPacket)packet).PopString();
        }
    }
}
