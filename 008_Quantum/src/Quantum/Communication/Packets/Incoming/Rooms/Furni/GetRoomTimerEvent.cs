using System.Linq;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Furni;
using Quantum.Game.Clients;
using Quantum.Game.Items;
using Quantum.Game.Rooms;
using Quantum.Game.Rooms.Timers;

namespace Quantum.Communication.Packets.Incoming.Rooms.Furni
{
    /// <summary>
    /// Sends the room's timer state to a player with rights, finding the timer furniture on the
    /// floor first if the room has no timer yet.
    /// </summary>
    class GetRoomTimerEvent : IPacketEvent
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
            {
                // The loop does not stop at the first match, so with several timer items the last
                // one found becomes the room timer.
                foreach (Item item in room.GetRoomItemHandler().GetFloor().ToList())
                {
                    if (item.GetBaseItem().InteractionType != InteractionType.RoomTimer)
                        continue;

                    room.Timer = new RoomTimer(item.Id);
                }
            }

            // A room with no timer furniture on the floor sends nothing.
            if (room.Timer == null)
                return;

            session.SendPacket(new RoomTimerComposer(room.Timer));
        }
    }
}
