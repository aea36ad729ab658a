namespace Quantum.Communication.Packets.Incoming.Handlers
{
    using System.Runtime.CompilerServices;
    public class LogClientMessageEvent : Quantum.Communication.IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session.GetHabbo() != null)
            {
                string message = (string)PopString(packet);
                // The line goes to the chat manager's log queue, which writes it to logs_client_staff
                // with the user, the room it is in and its machine id.
                QuantumEnvironment.GetGame().GetChatManager().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF().AddStaffLog(new KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), message, session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), session.MachineId, QuantumEnvironment.GetUnixTimestamp()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogClientMessageEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PopString(object packet)
        {
            return ((ClientPacket)packet).PopString();
        }
    }
}
