/*
 * Handles a command whose second parameter names a game, looked up through the impulse manager. If
 * the game exists and is enabled, its promo count is lowered by one, but only while it is above
 * zero. The game's description is then pushed over the web socket to clients that have a user
 * object, a web connection, are not in a game and have no ignore-alerts value above zero.
 */
using System;
using Quantum.modules;
using Quantum.util;
using System.Linq;

namespace Quantum.commands.type
{
    class CommandGamePromo : Command
    {
        public override string getCommandString()
        {
            return ("command_game_promo");
        }
        public override string getParameter()
        {
            return ("%gametype%");
        }
        public override string getDescription()
        {
            return ("Promo de juego");
        }
        public override void translateCommand(GameClient Session, Room Room, string[] Params)
        {
            if (Params.Length < 2)
                return;
            Game info = PlusEnvironment.GetGame().GetImpulseManager().getGame(Params[1]);
            if (info == null)
                return;
            if (!info.isEnabled())
                return;
            if (info.getPromoCount() > 0)
                info.setPromoCount(info.getPromoCount() - 1);
            foreach (GameClient client in PlusEnvironment.GetGame().GetClientManager().GetClients)
            {
                if (client.GetHabbo() == null)
                    continue;
                if (!client.GetHabbo().isWebConnected())
                    continue;
                if (client.GetHabbo().isInGame() || client.GetHabbo().getIgnoreAlerts() > 0)
                    continue;
                // The payload is "28|" followed by "0" and the description, joined by the
                // character with code 5 as the separator.
                client.SendWebSocket("28|" + string.Join(Convert.ToChar(5).ToString(), "0", info.getDescription()));
            }
        }
    }
}
