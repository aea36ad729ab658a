using System.Runtime.CompilerServices;
using Quantum.Game.Clients;
using Quantum.Game.Items;
using Quantum.Game.Rooms;

namespace Quantum.Communication.Packets.Incoming.Rooms.Furni
{
    /// <summary>
    /// Flips the timer between on and off and saves it to the furniture; no state is sent back to
    /// the player.
    /// </summary>
    class ToggleRoomTimerEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandlePacket(Client session, C2SPacket packet)
        {
            if (!session.GetHabbo().IsInRoom())
                return;

            Room room;
            if (!QuantumEnvironment.GetGame().GetRoomManager().TryGetRoom(session.GetHabbo().GetCurrentRoomId(), out room))
                return;

            if (!room.CheckRights(session, true, false))
                return;

            if (room.Timer == null)
                return;

            Item item = room.GetRoomItemHandler().GetItem(room.Timer.ItemId);
            if (item == null)
                return;

            if (item.GetBaseItem().InteractionType != InteractionType.RoomTimer)
                return;

            if (room.Timer.Enabled)
                room.Timer.Disable();
            else
                room.Timer.Enable();

            // Extra data is refreshed after the toggle so the stored state matches it.
            item.ExtraData = room.Timer.GetExtraData();
            item.UpdateState();
        }
    }
}
