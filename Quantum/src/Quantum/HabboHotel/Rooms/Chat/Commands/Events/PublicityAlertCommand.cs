/*
 * Chat command that sends one alert inviting online players to the caller's room. Execute returns
 * silently on a null caller or room, refuses callers without the publicity_new right and rooms
 * whose state is not Open, and only warns on small capacity. It then builds a single
 * AlertMessageComposer and sends that same instance to each client from the client manager that
 * passes three filters.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Commands;
using AlertMessageComposer = LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.HabboHotel.Rooms.Chat.Commands.Events
{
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

            if (!e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("publicity_new"))
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Tal parece que no puedes ejecutar este comando, por qué no es para ti.", 1);
                return;
            }

            if (m.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF.Open)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("La sala no está abierta. (genius)", 1);
                return;
            }

            // A value of 10 or less only produces a notice; unlike the checks above it does not
            // return, so the alert is still sent.
            if (m.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO <= 10)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Info: La sala tiene muy poca capacidad de personas", 1);
            }

            // The button action ends with m.RoomId, so room 42 gives event:navigator/goto/42,
            // sending whoever accepts to this room.
            composer = new AlertMessageComposer("¡Necesitamos de tu ayuda!", "<b>EDP <font color='#2d7ae3'>" + e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + "</font></b> ha abierto una oleada de publicidad.\n\nLas oleadas de publicidad ayudan a nuestro hotel a que sea más popular.\n\n¡Asiste a ella para ganar placas, premios y conocer nuev@s compañer@s! ¿Qué esperas?\r\r", "publi_image", "¡Vamos allá!", "event:navigator/goto/" + m.RoomId);

            foreach (GameClient client in QuantumEnvironment.GetGame().GetClientManager().HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN())
            {
                // Clients without a GetHabbo result are skipped before any of their other values
                // are read.
                if (client.GetHabbo() == null)
                {
                    continue;
                }

                // Clients for which MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN is false, or who set
                // IgnorePublicityAlerts, are skipped.
                if (!client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN() || client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IgnorePublicityAlerts)
                {
                    continue;
                }

                // Any client with a positive value here is skipped; only zero or below receive the
                // alert.
                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF() > 0)
                {
                    continue;
                }

                client.SendPacket(composer);
            }
        }
    }
}
