/*
 * Answers a client's request for a named content group by resolving the name to an id, fetching
 * that id's items and replying with the name, id and items.
 */
namespace Quantum.Communication.Packets.Incoming.Handlers
{
    using System.Collections.Generic;
    using Quantum.Communication.Packets.Outgoing;
    using Quantum.HabboHotel.GameClients;
    using Quantum.Communication.Packets.Messages;
    using Quantum.HabboHotel.Content;
    using Quantum.HabboHotel.Content.Groups;

    public class GetContentGroupEvent : IPacketEvent
    {
        public void Parse(GameClient e, ClientPacket m)
        {
            string o = (string)m.PopString();

            int s = QuantumEnvironment.GetGame().GetContentManager()
            .GetGroups().GetIdByName(
                o);
            List<ContentItem> x;
            // If no items are found for the resolved id, nothing is sent, so the client gets no
            // reply for that group.
            if (QuantumEnvironment.GetGame().GetContentManager()
                .GetGroups().TryGetItems(
                    s,
                    out x))
            {
                e.SendPacket(
                    new ContentGroupComposer(
                        o,
                        s,
                        x));
            }
        }
    }
}
