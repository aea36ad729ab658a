using System.Collections.Generic;
using Quantum.Communication.Packets;
using Quantum.HabboHotel.GameClients;


namespace Quantum.Communication.Packets.Incoming.Links
{
    class OpenLinkWithValuesEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var text = packet.PopString();
            var num = packet.PopInt();
            if (num < 0)
            {
                return;
            }
            var values = new List<int>();
            for (var i = 0; i < num; i++)
            {
                values.Add(packet.PopInt());
            }
            var array = values.ToArray();
            QuantumEnvironment.GetGame().GetLinkManager().OpenLinkWithValues(text, session, array);
        }
    }
}
