using System.Linq;
using Neon.Game.Clients;
using Neon.Game.Rooms;
using Neon.Game.Pathfinding;

namespace Neon.Game.Commands.Handlers.Moderator
{
    class AllEyesOnMeCommand : IChatCommand
    {
        public string PermissionRequired => "command_alleyesonme";

        public string Parameters => "";

        public string Description => "¿Necesitas atención? Hacer que todos miren hacia ti";

        public void Execute(GameClient e, Room m, string[] o)
        {
            RoomUser s = m.GetRoomUserManager().GetRoomUserByHabbo(e.GetHabbo().Id());
            if (s == null)
                return;

            // Iterates over a copy of the user list, so changes to the room's users during the
            // loop do not disturb the enumeration.
            foreach (RoomUser c in m.GetRoomUserManager().GetRoomUsers().ToList())
            {
                if (c == null)
                    continue;

                if (e.GetHabbo().Id() == c.HabboId)
                    continue;

                // Each other user gets the rotation from their own tile toward the caller's
                // current tile; the caller is skipped above.
                c.SetRot(Rotation.Calculate(c.X, c.Y, s.X, s.Y), false, true);
            }
        }
    }
}
