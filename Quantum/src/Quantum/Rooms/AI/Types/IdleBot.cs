/*
 * A bot AI that reacts to nothing: each room, user, chat and timer hook it overrides from BotAI
 * has an empty body, so the bot just stands idle.
 */
using Quantum.Clients;
using Quantum.Rooms;
using Quantum.Rooms.AI;

namespace Quantum.Rooms.AI.Types
{
	internal class IdleBot : BotAI
	{
		private readonly int _id;

		public override void OnSelfEnterRoom()
		{
		}

		public override void OnSelfLeaveRoom(bool kicked)
		{
		}

		public override void OnUserEnterRoom(RoomUser user)
		{
		}

		public override void OnUserLeaveRoom(GameClient client)
		{
		}

		public override void OnUserSay(RoomUser user, string message)
		{
		}

		public override void OnUserShout(RoomUser user, string message)
		{
		}

		public override void OnTimerTick()
		{
		}
	}
}
