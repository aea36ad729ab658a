using Neon.Game.Clients;
using Neon.Game.Rooms;

namespace Neon.Game.Commands.Handlers.Moderator
{
    class CoordsCommand : IChatCommand
    {
        public string PermissionRequired => "command_coords";

        public string Parameters => "";

        public string Description => "Ver tus coordenadas y más.";

        public void Execute(GameClient e, Room m, string[] o)
        {
            // Without a room user for the caller there are no coordinates to report.
            RoomUser room = m.GetRoomUserManager().GetRoomUserByHabbo(e.GetHabbo().Id());
            if (room == null)
                return;

            // Reports the map state at the current tile and at the SetX/SetY tile, so the two can
            // be compared while a step is under way.
            e.SendWhisper(" - X: " + room.X + "\n - Y: " + room.Y + "\n - Z: " + room.Z + "\n - Rotación: " + room.RotBody + ", sqState: " + m.GetGameMap().GameMap()[room.X, room.Y].ToString() + ", sqState (set): " + m.GetGameMap().GameMap()[room.SetX, room.SetY].ToString() + "\n IsWalking: " + room.IsWalking.ToString() + "\n SetStep: " + room.SetStep.ToString());
        }
    }
}
