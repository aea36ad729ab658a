namespace Quantum.Communication.Packets.Outgoing.Notifications
{
    /// <summary>
    /// A link the client opens (declared nowhere; written from its caller, the open page command,
    /// which sends a user "catalog/open/" and a page's link): the link.
    /// </summary>
    public class OpenLinkComposer : ServerPacket
    {
        public OpenLinkComposer(string link) : base(ServerPacketHeader.OpenLinkComposer)
        {
            WriteString(link);
        }
    }
}
