using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Outgoing.Notifications;
using QuestType = EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB;


namespace Quantum.Communication.Packets.Incoming.Links
{
    class OpenLinkEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var url = packet.PopString();
            // The link manager is declared nowhere: the link is opened for the session with the open link packet.
            session.SendPacket(new OpenLinkComposer(url));
            QuantumEnvironment.GetGame().GetQuestManager().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, QuestType.OpenLink, 0, "");
        }
    }
}
