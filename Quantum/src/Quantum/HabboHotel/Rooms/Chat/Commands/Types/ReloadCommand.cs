/*
 * Unloads the caller's current room and sends every client that was in it a RoomForwardComposer
 * for the same room id. The occupant list and the room id are both captured before the
 * LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC call, so the forward loop does not read them from the Room
 * afterwards.
 */
namespace Quantum.HabboHotel.Rooms.Chat.Commands.Types
{
	using System.Collections.Generic;
	using System.Linq;
	using Quantum.Commands;
	using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
	using RoomForwardComposer = FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG;

	internal class ReloadCommand : IChatCommand
	{
		public string PermissionRequired { get { return "command_reload"; } }
		public string Parameters { get { return ""; } }
		public string Description { get { return "Recarga la sala a todos los usuarios"; } }
		public void Execute(GameClient Session, Room Room, string[] Params)
		{
			if (Room == null)
				return;

			// Continues only if NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(Session, true, false) returns
			// true or the caller holds room_unload_any; otherwise the command ends with no
			// message.
			if (!Room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(Session, true, false) && !Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("room_unload_any"))
				return;

			Room loadedRoom;
			// Ends silently when the room manager's FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA returns
			// false for this room id.
			if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(Room.RoomId, out loadedRoom))
				return;

			int roomId = Room.RoomId;
			// The GetHabbo() null test comes first, so clients without a Habbo are left out of the
			// list before the chained accessor is called on them.
			List<GameClient> users = QuantumEnvironment.GetGame().GetClientManager().HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN().Where(user => user.GetHabbo() != null && user.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() == roomId).ToList();
			QuantumEnvironment.GetGame().GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(Room, false, true, null);
			foreach (GameClient client in users)
			{
				if (client == null)
					continue;
				client.SendPacket(new RoomForwardComposer(roomId));
			}
		}
		public ReloadCommand()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}
	}
}
