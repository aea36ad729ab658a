namespace Quantum.Communication.Packets.Incoming.Handshake
{
    // The per-instance hook the events' constructors call (declared nowhere; it needs nothing).
    public partial class SsoTicketEvent
    {
        private static void Register(object instance)
        {
        }
    }

    public partial class UniqueIdEvent
    {
        private static void Register(object instance)
        {
        }
    }
}
