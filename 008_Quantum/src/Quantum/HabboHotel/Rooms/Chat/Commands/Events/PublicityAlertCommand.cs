using Quantum.Communication.Packets.Outgoing.Rooms.Notifications;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;

namespace Quantum.HabboHotel.Rooms.Chat.Commands.Events
{
    /// <summary>
    /// Invites online players to a promotion event in the current room, which must be open, and
    /// needs the "publicity_new" right besides the command permission.
    /// </summary>
    class PublicityAlertCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_publi_alert"; }
        }

        public string Parameters
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "Abrir una oleada de publicidad"; }
        }

        public void Execute(GameClient e, Room m, string[] o)
        {
            AlertMessageComposer composer;

            if (e == null)
            {
                return;
            }

            if (m == null)
            {
                return;
            }

            if (!e.GetHabbo().GetPermissions().HasRight("publicity_new"))
            {
                e.SendWhisper("Tal parece que no puedes ejecutar este comando, por qué no es para ti.", 1);
                return;
            }

            if (m.Access != RoomAccess.OPEN)
            {
                e.SendWhisper("La sala no está abierta. (genius)", 1);
                return;
            }

            // Only a warning: a room of ten or fewer places still gets the alert.
            if (m.UsersMax <= 10)
            {
                e.SendWhisper("Info: La sala tiene muy poca capacidad de personas", 1);
            }

            // The composer is built once and the same instance goes to every recipient; its button
            // opens the room by id.
            composer = new AlertMessageComposer("publi_image", "¡Necesitamos de tu ayuda!", "<b>EDP <font color='#2d7ae3'>" + e.GetHabbo().Username + "</font></b> ha abierto una oleada de publicidad.\n\nLas oleadas de publicidad ayudan a nuestro hotel a que sea más popular.\n\n¡Asiste a ella para ganar placas, premios y conocer nuev@s compañer@s! ¿Qué esperas?\r\r", "¡Vamos allá!", "event:navigator/goto/" + m.RoomId);

            // Skips players not yet loaded, not in a room, opted out of these alerts, or muted;
            // the issuer gets it too if they qualify.
            foreach (GameClient client in PlusEnvironment.GetGame().GetClientManager().GetClients)
            {
                if (client.GetHabbo() == null)
                {
                    continue;
                }

                if (!client.GetHabbo().InRoom || client.GetHabbo().IgnorePublicityAlerts)
                {
                    continue;
                }

                if (client.GetHabbo().TimeMuted > 0)
                {
                    continue;
                }

                client.SendMessage(composer);
            }
        }
    }
}
