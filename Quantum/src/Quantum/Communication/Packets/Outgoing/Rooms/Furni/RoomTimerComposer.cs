using Quantum.Game.Rooms.Timers;

namespace Quantum.Communication.Packets.Outgoing.Rooms.Furni
{
    /// <summary>
    /// A room timer's state (declared nowhere; written from its callers, the room timer's get and
    /// save events, which pass the room's timer): its furniture, whether it is on, its mode, text,
    /// length and repeat. Header 2610 (no file gives one).
    /// </summary>
    public class RoomTimerComposer : ServerPacket
    {
        public RoomTimerComposer(RoomTimer timer) : base((ServerPacketHeader)2610)
        {
            WriteInteger(timer.ItemId);
            WriteBoolean(timer.Enabled);
            WriteInteger(timer.Mode);
            WriteString(timer.Text);
            WriteInteger(timer.Length);
            WriteBoolean(timer.Repeat);
        }
    }
}
