using System.Linq;
using System.Text;
using Quantum.Communication.Packets.Outgoing.Rooms.Notifications;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.Chat.Commands;
using Quantum.HabboHotel.Users;

namespace Quantum.Communication.Packets.Outgoing.Handshake
{
    /// <summary>
    /// Permanently bans a connected player of strictly lower rank, alerts staff and confirms to the
    /// issuer.
    /// </summary>
    class PoisonBanCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_poi"; }
        }

        public string Parameters
        {
            get { return "%usuario% %razón%"; }
        }

        public string Description
        {
            get { return "Poison ban. Banea, elemina parcialmente todas las cuentas con IP/MACHINE/KEY y deniega el acceso a la web."; }
        }

        public void Execute(GameClient e, Room m, string[] o)
        {
            Habbo s;
            string x = "", y;
            GameClient b;

            // With only the command word no user was given; otherwise the reason is every word
            // from the third on, and may be empty.
            if (o.Length != 1)
            {
                y = CommandManager.MergeParams(o, 2);
                s = PlusEnvironment.GetHabboByUsername(o[1]);
            }
            else
            {
                e.SendWhisper("Introduce el usuario", 1);
                return;
            }

            if (s == null)
            {
                e.SendWhisper("No se encontró ese usuario en la base de datos", 1);
                return;
            }

            // Holders of "mod_tool" can only be banned by issuers with "mod_ban_any", and even
            // then the rank check below still applies.
            if (s.GetPermissions().HasRight("mod_tool") && !e.GetHabbo().GetPermissions().HasRight("mod_ban_any"))
            {
                e.SendWhisper("Ups, no puedes banear a ese usuario", 1);
                return;
            }

            // Equal rank is refused too, so staff cannot ban peers.
            if (s.Rank >= e.GetHabbo().Rank)
            {
                e.SendWhisper("Claro que si campeón", 1);
                return;
            }

            x = s.Username;

            b = PlusEnvironment.GetGame().GetClientManager().GetClientByUsername(s.Username);

            // The ban acts on a live client, so an offline user is refused after the database
            // lookup succeeds.
            if (b == null)
            {
                e.SendWhisper("El usuario no está conectado.", 1);
                return;
            }

            PlusEnvironment.GetGame().GetModerationManager().PoisonBan(e, b, y);

            // Staff alert passes 0 and 5 to StaffAlert.
            PlusEnvironment.GetGame().GetClientManager().StaffAlert(new RoomNotificationComposer("icon_banned", new StringBuilder("He destruido PERMANENTEMENTE a ").Append(x).Append(" con la razón: ").Append(y).Append("\n\n- ").Append(e.GetHabbo().Username).ToString(), "BUBBLE", "", ""), 0, 5);

            e.SendWhisper("Listo, intentaremos que '" + x + "' no acceda más, almenos por un muy largo tiempo.'", 1);
            return;
        }
    }
}
