using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using Quantum.Game.GameClients;
using Quantum.Game.Navigator;
using Quantum.Game.Rooms;

namespace Quantum.Game.Modding.Options
{
    internal class ChangeRoomCategoryEvent : IPacketEvent
    {
        public ChangeRoomCategoryEvent()
        {
            RuntimeInitializer.Initialize();
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            if (!Plus.GetGame().GetRoomManager().TryGetRoom(dataRouter.PopInt(), out Room room))
            {
                return;
            }

            if (!room.CheckRights(src, true, false))
            {
                return;
            }

            int allowedCategory = dataRouter.PopInt();
            int tradeSettings = dataRouter.PopInt();

            if (tradeSettings < 0 || tradeSettings > 2)
                tradeSettings = 0;

            if (!Plus.GetGame().GetNavigator().TryGetCategory(allowedCategory, out NavigatorCategory category))
            {
                allowedCategory = 36;
            }
            else if (category.GetCategoryType() != NavigatorCategoryType.Category || category.GetRequiredRank() > src.GetHabbo().GetRank())
            {
                allowedCategory = 36;
            }
        }
    }
}
