/*
 * Sends a staff text to every connected client that passes a level check, the sender included if
 * they pass. Depending on each recipient's StaffAlertsAsWhisper result, it goes either as a
 * bracketed line through BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB with code 34 or as one shared
 * broadcast packet. The text is built from the parameters by a helper called with index 1, and
 * both forms carry the sender's NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL value.
 */
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;
using Quantum.Commands;
using BroadcastMessageAlertComposer = KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Game.Commands.Staff
{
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

            if (parameters.Length == 1)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¿y el mensaje?", 1);
                return;
            }
            message = EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA.BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(parameters, 1);

            // Create Alert Message
            BroadcastMessageAlertComposer alert = new BroadcastMessageAlertComposer("Alerta Administrativa:\r\r" + message + "\r\n- " + session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            foreach (GameClient client in QuantumEnvironment.GetGame().GetClientManager().HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN())
            {
                // Clients with a null GetHabbo are skipped, as is any whose
                // PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI value is 5 or lower: a value of 5 gets
                // nothing, while 6 gets the alert.
                if (client.GetHabbo() == null || client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI <= 5)
                {
                    continue;
                }

                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().StaffAlertsAsWhisper())
                {
                    client.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("[" + session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + "]: " + message, 34);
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
