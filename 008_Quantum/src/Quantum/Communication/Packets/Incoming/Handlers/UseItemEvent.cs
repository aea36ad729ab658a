using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Messages;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Wired;
using Quantum.HabboHotel.Quests;
using Quantum.HabboHotel.Rooms;

namespace Quantum.Communication.Packets.Incoming.Handlers
{
    internal partial class UseItemEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Drops the packet without a reply when there is no user or the user is not in a room.
            if (session == null || session.GetHabbo() == null || !session.GetHabbo().IsInRoom())
            {
                return;
            }

            Room room;
            if (!QuantumEnvironment.GetGame().GetRoomManager().TryGetRoom(session.GetHabbo().GetCurrentRoomId(), out room))
            {
                return;
            }

            // The packet carries the item id first and the request value second, so these two
            // reads must stay in this order.
            int itemId = packet.PopInt();
            Item item = room.GetRoomItemHandler().GetItem(itemId);
            if (item == null)
            {
                return;
            }

            bool hasRights = false;
            if (room.CheckRights(session, false, true))
            {
                hasRights = true;
            }

            _ = item.ExtraData;
            int request = packet.PopInt();
            // The interactor runs before the wired trigger, so rules react to the item's updated
            // state.
            item.GetInteractor().OnTrigger(session, item, request, hasRights);
            item.GetRoom().GetWired().TriggerEvent(WiredBoxType.TriggerStateChanges, new object[] { session.GetHabbo(), item });

            // Quest progress is keyed by the base item id, not by the placed item's id.
            QuantumEnvironment.GetGame().GetQuestManager().ProgressUserQuest(session, QuestType.ExploreFindItem, item.GetBaseItem().Id, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UseItemEvent()
        {
            ModuleQuantum.Runtime.RuntimeGuard.Initialize();
            InitializeInstance(this);
        }
    }
}
