/*
 * Sends a radio notice from users who hold the "DJJ01" or the "KUS0247" badge. A sender with
 * neither badge is given a refusal text, and nothing else happens. A null Session or Room, or a
 * Params array with only one entry, also stops the command. Params from index 1 on are passed to a
 * CommandManager helper. Its result, prefixed with "45|", is sent to each client that has a user
 * object and a web connection.
 */
using CommandManager = NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA;
using PlusEnvironment = Quantum.QuantumEnvironment;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.commands.type
{
    class CommandRadioAlert : Command
    {
        public override string getCommandString()
        {
            return "command_radio_alert";
        }
        public override string getParameter()
        {
            return "%mensaje%";
        }
        public override string getDescription()
        {
            return "Notificación de radio. [DJ ONLY]";
        }
        public override void translateCommand(GameClient Session, Room Room, string[] Params)
        {
            if (!Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().HasBadge("DJJ01") && !Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().HasBadge("KUS0247"))
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Tal parece que no puedes ejecutar este comando.", 1);
                return;
            }
            if (Session == null || Room == null)
                return;
            if (Params.Length == 1)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Por favor, escribe el mensaje.", 0);
                return;
            }
            string message = CommandManager.BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(Params, 1);
            foreach (GameClient client in PlusEnvironment.GetGame().GetClientManager().HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN())
            {
                if (client.GetHabbo() == null)
                    continue;
                if (!client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().isWebConnected())
                    continue;
                // A value of zero or below means the client accepts alerts; any positive value
                // skips this client.
                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().getIgnoreAlerts() <= 0)
                    client.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("45|" + message);
            }
        }
    }
}
