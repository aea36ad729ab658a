using Fleck;
using Quantum.Communication.Packets.Outgoing.Rooms.Notifications;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Moderation;

namespace Quantum.Communication.WebSockets.Events
{
    internal class DeveloperToolsEvent : IWebEvent
    {
        public void Execute(GameClient session, string data, IWebSocketConnection socket)
        {
            // Any data other than "1" is reported to staff as CTRL + U.
            bool isF12 = data == "1";

            QuantumEnvironment.GetGame().GetClientManager().SendToStaff(new RoomNotificationComposer("icon_banned", "Aviso de seguridad: " + session.GetHabbo().Username + " ha presionado " + (isF12 ? "F12" : "CTRL + U"), "BUBBLE", "", ""), 0, 9);

            // Staff are alerted for every player, but only players whose country is BR, PT or FR
            // are also banned and disconnected.
            if (session.GetHabbo().Country != "BR" && session.GetHabbo().Country != "PT" && session.GetHabbo().Country != "FR")
                return;

            // 2147483647 is int.MaxValue, the longest duration this call can be given.
            QuantumEnvironment.GetGame().GetModerationManager().BanUser("Sistema", ModerationBanType.USERNAME, session.GetHabbo().Username, "Steal another hotel...", 2147483647);
            session.Disconnect(-1);
        }
    }
}
