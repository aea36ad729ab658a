using Plus;
using Plus.Communication.Packets.Outgoing.Moderation;
using Plus.HabboHotel.GameClients;
using Plus.HabboHotel.Rooms;
using Quantum.Game.Commands.Core;

namespace Quantum.Game.Commands.Staff
{
    /// <summary>
    /// Sends a signed message to every online staff member, the sender included when their rank
    /// qualifies.
    /// </summary>
    class StaffAlertCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_staff_alert"; }
        }

        public string Parameters
        {
            get { return "%mensaje%"; }
        }

        public string Description
        {
            get { return "Enviar un mensaje a todos los staff's conectados"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            string message = "";

            // A length of 1 holds only the command word, so there is no message to send.
            if (parameters.Length == 1)
            {
                session.SendWhisper("¿y el mensaje?", 1);
                return;
            }
            message = CommandManager.MergeParams(parameters, 1);

            // Create Alert Message
            BroadcastMessageAlertComposer alert = new BroadcastMessageAlertComposer("Alerta Administrativa:\r\r" + message + "\r\n- " + session.GetHabbo().GetUsername());
            foreach (GameClient client in PlusEnvironment.GetGame().GetClientManager().GetClients())
            {
                // Only ranks above 5 receive the alert; clients still without a loaded Habbo are
                // skipped to avoid null access.
                if (client.GetHabbo() == null || client.GetHabbo().GetRank() <= 5)
                {
                    continue;
                }

                // Each recipient's own setting picks the form: a signed whisper line, or the
                // shared pop-up packet built once before the loop.
                if (client.GetHabbo().StaffAlertsAsWhisper())
                {
                    client.SendWhisper("[" + session.GetHabbo().GetUsername() + "]: " + message, 34);
                }
                else
                {
                    client.SendPacket(alert);
                }
            }
        }

        public StaffAlertCommand()
        {

        }
    }
}
