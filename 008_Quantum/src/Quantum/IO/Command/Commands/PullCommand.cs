using System;
using System.Threading.Tasks;
using Quantum.Communication.Packets.Outgoing.Rooms.Chat;
using Quantum.Game.Clients;
using Quantum.Game.Rooms;

namespace Quantum.IO.Command.Commands
{
	internal class PullCommand : IChatCommand
	{
		public string PermissionRequired
		{
			get { return "command_pull"; }
		}

		public string Parameters
		{
			get { return "%usuario%"; }
		}

		public string Description
		{
			get { return "Atrae a un usuario"; }
		}

		public void Execute(GameClient session, Room room, string[] args)
		{
			// args[0] is the command itself; one element means no username was given.
			if (args.Length == 1)
			{
				session.SendWhisper("Porfavor introduce el usuario", 0);
				return;
			}

			RoomUser userReference;
			bool foundByName = false;

			GameClient target = QuantumEnvironment.GetGame().GetClientManager().GetClientByUsername(args[1]);

			if (target == null || target.GetHabbo() == null)
			{
				userReference = room.GetRoomUserManager().GetRoomUserByUsername(args[1]);

				if (userReference == null)
				{
					return;
				}

				foundByName = true;
			}
			else
			{
				userReference = room.GetRoomUserManager().GetRoomUserByHabbo(target.GetHabbo().Id);
			}

			if (userReference == null)
			{
				session.SendWhisper("No se encontró a ese usuario en la sala", 0);
				return;
			}

			// A user found only by room name has no client here, so the self-pull and teleport
			// checks are skipped for them.
			if (!foundByName)
			{
				if (target.GetHabbo().Username == session.GetHabbo().Username)
				{
					session.SendWhisper("A mi también me gustaría poder atraerme solo", 1);
					return;
				}

				if (userReference.TeleportEnabled)
				{
					session.SendWhisper("El usuario tiene teleport activado, no puedes", 1);
					return;
				}
			}

			RoomUser who = room.GetRoomUserManager().GetRoomUserByHabbo(session.GetHabbo().Id);

			if (who == null)
			{
				return;
			}

			// Distance is checked per axis, so the target must sit within 2 tiles in both X and Y;
			// diagonal neighbours at (2,2) pass, (3,0) does not.
			if (Math.Abs(who.X - userReference.X) >= 3 || Math.Abs(who.Y - userReference.Y) >= 3)
			{
				session.SendWhisper("Está muy lejos", 1);

				return;
			}
			userReference.MoveTo(who.SquareInFront);
			room.SendPacket(new ChatComposer(who.VirtualId, "*Atrae a " + args[1] + " aquí*", 0, who.LastBubble), false);

			// GoalX/GoalY are read right after MoveTo, so this counts pulls whose destination is
			// the door tile, not where the target stands now.
			if (userReference.GoalX != room.GetGameMap().Model.DoorX || userReference.GoalY != room.GetGameMap().Model.DoorY)
			{
				return;
			}

			session.GetHabbo().DoorPullCount = session.GetHabbo().DoorPullCount + 1;

			if (userReference.CurrentEffect != 8)
			{
				return;
			}

			ClearEffectLater(session);
		}

		/// <summary>
		/// async void: the effect on the caller is cleared 2000 ms later without blocking Execute;
		/// failures there are not reported back.
		/// </summary>
		public async void ClearEffectLater(GameClient session)
		{
			await Task.Delay(2000);
			session.ApplyEffect(-1);
		}
	}
}
