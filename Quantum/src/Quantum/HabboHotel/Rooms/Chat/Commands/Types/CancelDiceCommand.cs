/*
 * Resets the sender's room user dice count and announces the cancellation to the whole room; if
 * there is no count to cancel, only the sender gets a whisper.
 */
namespace Quantum.HabboHotel.Rooms.Chat.Commands.Types
{
	using Quantum.Communication.Packets.Outgoing.Rooms.Chat;
	using Quantum.HabboHotel.GameClients;
	using Quantum.HabboHotel.Rooms;
	using Quantum.Utilities;

	internal partial class CancelDiceCommand : IChatCommand
	{
		public string PermissionRequired { get { return "command_sit"; } }
		public string Parameters { get { return ""; } }
		public string Description { get { return "Cancelar la cuenta de dados"; } }
		public void Execute(GameClient Session, Room Room, string[] Params)
		{
			RoomUser user = Room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().Id);
			if (user == null)
				return;

			// Any nonzero count, positive or negative, is cancelled, and the early return keeps
			// the "nothing to cancel" whisper from also being sent.
			if (user.DiceCount != 0)
			{
				user.DiceCount = 0;
				Room.SendPacket(new ChatComposer(-1, user.GetUsername() + " ha cancelado la cuenta de números", 0, 28), false);
				return;
			}

			Session.SendWhisper("No tienes nada para cancelar", 1);
		}
		public CancelDiceCommand()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
			InitializeInstance(this);
		}
	}
}
