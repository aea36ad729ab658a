/*
 * Checks that an argument was supplied, then passes it as raw text to the sender's
 * OpenCatalogTool.
 */
namespace Quantum.HabboHotel.Rooms.Chat.Commands.Types
{
	using Quantum.HabboHotel.GameClients;
	using Quantum.HabboHotel.Rooms;
	using Quantum.Utilities;

	internal partial class CatalogToolCommand : IChatCommand
	{
		public string PermissionRequired { get { return "command_ctool"; } }
		public string Parameters { get { return "%id%"; } }
		public string Description { get { return "Catalog tool [DEBUG]"; } }
		public void Execute(GameClient Session, Room Room, string[] Params)
		{
			if (Params.Length < 2)
			{
				Session.SendWhisper("Parametros faltantes", 1);
				return;
			}
			// The id is not parsed or validated here, so a non-numeric value such as "abc" is
			// passed through unchanged.
			var id = Params[1];
			Session.GetHabbo().OpenCatalogTool(id);
		}
		public CatalogToolCommand()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
			InitializeInstance(this);
		}
	}
}
