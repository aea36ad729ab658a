namespace Quantum.Communication.Packets.Outgoing.Rooms.Engine
{
    /// <summary>
    /// A special action played in the room (declared nowhere; written from its caller, the room
    /// special action command, which sends it to the room): the action's number, 0 to 3.
    /// </summary>
    public class RoomSpecialActionComposer : ServerPacket
    {
        public RoomSpecialActionComposer(int actionId) : base(ServerPacketHeader.RoomSpecialActionComposer)
        {
            WriteInteger(actionId);
        }
    }
}
