using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Rooms.Settings;
using Quantum.Core;
using Quantum.Game.GameClients;
using Quantum.Game.Rooms;

namespace Quantum.Game.Modding.Options
{
    internal partial class GetRoomBannedUsersEvent : IPacketEvent
    {
        public GetRoomBannedUsersEvent()
        {
            RuntimeInitializer.Initialize();
            AttachHandler(this);
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            if (!src.GetHabbo().IsInRoom())
            {
                return;
            }

            Room room = src.GetHabbo().GetCurrentRoom();
            if (room == null)
            {
                return;
            }

            if (!room.CheckRights(src, true, false))
            {
                return;
            }

            if (room.GetBannedUsers().Count > 0)
            {
                src.SendPacket(new GetRoomBannedUsersComposer(room));
            }
        }
    }
}
