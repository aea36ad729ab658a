using System.Drawing;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Chat;
using Quantum.Core;
using Quantum.HabboHotel.GameClients;

namespace Quantum.HabboHotel.Rooms.Chat.Commands.User
{
    internal class PushCommand : IChatCommand
    {
        public string PermissionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "command_push";
            }
        }

        public string Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "%usuario%";
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Empuja a otro usuario";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute(GameClient Session, Room Room, string[] Params)
        {
            RoomUser ThisUser = Room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().Username);
            if (ThisUser == null)
            {
                return;
            }

            RoomUser TargetUser = null;
            bool FoundByName = false;

            if (Params.Length == 1)
            {
                // Only the first user on the front tile is taken.
                foreach (RoomUser Candidate in Room.GetGameMap().GetRoomUsers(ThisUser.SquareInFront()))
                {
                    TargetUser = Candidate;
                    break;
                }
            }
            else
            {
                GameClient TargetClient = QuantumEnvironment.GetGame().GetClientManager().GetClientByUsername(Params[1]);
                if (TargetClient != null)
                {
                    TargetUser = Room.GetRoomUserManager().GetRoomUserByHabbo(TargetClient.GetHabbo().Username);
                }
                else
                {
                    // Used when no online client has this name. A user found this way skips the
                    // teleport check below.
                    TargetUser = Room.GetRoomUserManager().GetRoomUserByHabbo(Params[1]);
                    if (TargetUser == null)
                    {
                        // Nothing is whispered when this lookup fails.
                        return;
                    }
                    FoundByName = true;
                }
            }

            if (TargetUser == null)
            {
                Session.SendWhisper("No se encontró ningún usuario", 1);
                return;
            }

            if (TargetUser.GetUsername() == Session.GetHabbo().GetUsername())
            {
                Session.SendWhisper("A mi también me gustaría poder empujarme solo", 1);
                return;
            }

            if (!FoundByName && TargetUser.TeleportEnabled)
            {
                Session.SendWhisper("El usuario tiene teleport activado, no puedes", 1);
                return;
            }

            if (!Gamemap.TilesTouching(ThisUser.X, ThisUser.Y, TargetUser.X, TargetUser.Y))
            {
                Session.SendWhisper("¡Oops! " + TargetUser.GetUsername() + " está lejos de ti (8)", 1);
                return;
            }

            Point Front = ThisUser.SquareInFront();
            int Rotation = Gamemap.CalculateRotation(TargetUser.X, TargetUser.Y, Front.X, Front.Y);
            // When the rotation from the target to the tile in front of the pusher is 0 or 1, the
            // step starts from that front tile; otherwise it starts from the target's own tile.
            int NewX = Rotation < 2 ? Front.X : TargetUser.X;
            int NewY = Rotation < 2 ? Front.Y : TargetUser.Y;
            // The target is sent one tile further in the direction the pusher's body faces.
            TargetUser.MoveTo(Gamemap.GetCoordinateInFront(NewX, NewY, ThisUser.RotBody));

            // This reads the goal set by the move just above, so it must stay after MoveTo.
            if (TargetUser.GoalX == Room.GetGameMap().Model.DoorX && TargetUser.GoalY == Room.GetGameMap().Model.DoorY)
            {
                Session.GetHabbo().SetDoorPushCount(Session.GetHabbo().GetDoorPushCount() + 1);
            }

            Room.SendPacket(new ChatComposer(ThisUser.VirtualId, "*Empuja a " + TargetUser.GetUsername() + "*", 0, ThisUser.LastBubble), false);

            // The lockout applies only when the target's PushCount is exactly 8 and the target's
            // goal is the door tile; any other case ends here after the chat line.
            if (TargetUser.PushCount != 8 || TargetUser.GoalX != Room.GetGameMap().Model.DoorX || TargetUser.GoalY != Room.GetGameMap().Model.DoorY)
            {
                return;
            }

            // 604800 seconds is 7 × 24 × 3600, one week from now in Unix seconds.
            int Expire = (int)QuantumEnvironment.GetUnixTimestamp() + 604800;
            Session.SendNotification("¡Felicidades! Te hemos deshabilitado el comando push y pull por una semana. Good job.");
            // The same expiry is set on both push and pull, so both commands are blocked until the
            // same moment.
            Session.GetHabbo().GetCooldowns().Set(":push", Expire);
            Session.GetHabbo().GetCooldowns().Set(":pull", Expire);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PushCommand()
        {
            Initializer.EnsureLoaded();
        }
    }
}
