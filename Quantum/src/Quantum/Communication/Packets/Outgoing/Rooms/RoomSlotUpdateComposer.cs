using Quantum.HabboHotel.Rooms.Slots;
using RoomData = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI;

namespace Quantum.Communication.Packets.Outgoing.Rooms
{
    /// <summary>
    /// A room's slot and its new text (declared nowhere; written from its caller, the slot text
    /// update, which sends it to the room): the slot's number and text, then the room's id.
    /// </summary>
    class RoomSlotUpdateComposer : ServerPacket
    {
        public RoomSlotUpdateComposer(RoomSlot slot, RoomData data) : base(ServerPacketHeader.RoomSlotUpdateComposer)
        {
            WriteInteger(slot.Id);
            WriteString(slot.Text);
            WriteInteger(data.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }
    }
}
