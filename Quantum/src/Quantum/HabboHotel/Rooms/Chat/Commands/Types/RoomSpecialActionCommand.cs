/*
 * Sends a RoomSpecialActionComposer with a numeric action id to the whole room. The caller must
 * first pass NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ and supply a valid id; failures reach only the
 * caller.
 */
namespace Quantum.HabboHotel.Rooms.Chat.Commands.Types
{
	using Quantum.Communication.Packets.Outgoing.Rooms.Engine;
	using Quantum.Commands;
	using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

	internal class RoomSpecialActionCommand : IChatCommand
	{
		public string PermissionRequired { get { return "command_roomspecial"; } }
		public string Parameters { get { return "%idaction%"; } }
		public string Description { get { return "Despachar una acción especial"; } }
		public void Execute(GameClient Session, Room Room, string[] Params)
		{
			int actionId;
			if (!Room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(Session, true, false))
				return;
			if (Params.Length == 1) { Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Parametros faltantes", 1); return; }
			// Only ids 0 to 3 are accepted: "2" is broadcast, while "4", "-1" or "x" fail the
			// parse or range test and get the invalid-value message.
			if (!int.TryParse(Params[1], out actionId) || actionId <= -1 || actionId >= 4) { Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Por favor introduce un valor válido", 1); return; }
			Room.SendMessage(new RoomSpecialActionComposer(actionId), false);
		}
		public RoomSpecialActionCommand()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}
	}
}
