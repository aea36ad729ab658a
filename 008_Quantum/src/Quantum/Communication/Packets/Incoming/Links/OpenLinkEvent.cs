using Quantum.Communication.Packets;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Quests;


namespace Quantum.Communication.Packets.Incoming.Links
{
    class OpenLinkEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var url = packet.PopString();
            QuantumEnvironment.GetGame().GetLinkManager().OpenLink(url, session);
            QuantumEnvironment.GetGame().GetQuestManager().ProgressUserQuest(session, QuestType.OpenLink, 0, "");
        }
    }
}
