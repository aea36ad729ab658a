/*
 * A staff chat command that finds a user by numeric id or by the given text and opens that user's
 * profile for the caller through ProfileHandler.OpenProfile. If neither lookup returns a user, it
 * sends the caller a not-found message.
 */
using Handlers;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using Quantum.Commands;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace StaffCommands
{
    class ProfileCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_profile"; }
        }

        public string Parameters
        {
            get { return "%usuario/id%"; }
        }

        public string Description
        {
            get { return "Abrir el perfil de un usuario"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            Habbo habbo;
        
            int id;

            // With only the command word there is nothing to look up.
            if (parameters.Length == 1)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Introduce el usuario o id", 1);
                return;
            }

            habbo = null;

            // Any text that parses as an int goes to the id lookup, so a name made only of digits,
            // such as "1234", never reaches the text lookup.
            if (int.TryParse(parameters[1], out id))
            {
                habbo = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(id);
            }
            else
            {
                habbo = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.LPNPILCDENAEPCAHOFLLLDDFCGPFPDNELLIL(parameters[1]);
            }

            if (habbo != null)
            {
                // The profile is opened by the id taken from the found object.
                ProfileHandler.OpenProfile(session, habbo.GetId());
                return;
            }

            session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró ese usuario en la base de datos", 1);
        }
    }
}
