using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Rooms.Session;
using Quantum.Core;
using Quantum.Game.GameClients;
using Quantum.Game.Navigator;
using Quantum.Game.Rooms;

namespace Quantum.Game.Modding.Options
{
    internal class ToggleStaffPickEvent : IPacketEvent
    {
        public ToggleStaffPickEvent()
        {
            RuntimeInitializer.Initialize();
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            if (!Plus.GetGame().GetRoomManager().TryGetRoom(dataRouter.PopInt(), out Room room))
            {
                return;
            }

            dataRouter.PopBoolean();

            if (!Plus.GetSettingsManager().TryGetValue("staffpickrooms_category", out int allowedCategory))
                return;

            if (!Plus.GetGame().GetNavigator().TryGetCategory(allowedCategory, out NavigatorCategory category))
                return;

            if (category.GetRequiredRank() > src.GetHabbo().GetRank())
            {
                src.SendNotification("No tienes permiso para hacer eso.");
                return;
            }

            room.Category = room.Category == allowedCategory ? 36 : allowedCategory;

            Plus.GetGame().GetRoomManager().SaveRoom(room);
            room.SendPacket(new GetGuestRoomResultComposer(src, room, true, false), false);
        }
    }
}
