namespace Quantum.Habbo.Communication.Packets.Outgoing.Catalog
{
    /// <summary>
    /// The reply to the recycler rewards request (declared nowhere; written from its caller,
    /// GetRecyclerRewardsEvent, which passes nothing): it carries only its header.
    /// </summary>
    public class RecyclerRewardsComposer : ServerPacket
    {
        public RecyclerRewardsComposer() : base((ServerPacketHeader)2664)
        {
        }
    }
}
