using System.Collections.Generic;
using System.Linq;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Outgoing.Notifications;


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
            // The link manager is declared nowhere: the link is opened for the session with the
            // open link packet, the values following its text as the link's path segments.
            session.SendPacket(new OpenLinkComposer(string.Join("/", new[] { text }.Concat(array.Select(v => v.ToString())))));
        }
    }
}
