using RoomData = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI;

namespace Quantum.Communication.Packets.Outgoing.Moderation
{
    /// <summary>
    /// A room's information for staff (declared nowhere; written from its caller, the room
    /// information request): the room's id, name, owner's id and name and its users now, then
    /// whether the owner is in the room.
    /// </summary>
    class ModeratorRoomInfoComposer : ServerPacket
    {
        public ModeratorRoomInfoComposer(RoomData data, bool ownerInRoom) : base(ServerPacketHeader.ModeratorRoomInfoComposer)
        {
            WriteInteger(data.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            WriteString(data.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            WriteInteger(data.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG);
            WriteString(data.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC);
            WriteInteger(data.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC);
            WriteBoolean(ownerInRoom);
        }
    }
}
