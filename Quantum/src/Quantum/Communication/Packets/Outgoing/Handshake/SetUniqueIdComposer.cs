namespace Quantum.Communication.Packets.Outgoing.Handshake
{
    /// <summary>
    /// Gives the client back the machine id the server took from it.
    /// </summary>
    public class SetUniqueIdComposer : ServerPacket
    {
        public SetUniqueIdComposer(string machineId) : base(ServerPacketHeader.SetUniqueIdComposer)
        {
            WriteString(machineId);
        }
    }
}
