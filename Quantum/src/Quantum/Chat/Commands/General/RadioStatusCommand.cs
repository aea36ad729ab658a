/*
 * Chat command that sets or clears the game radio manager's LiveBroadcast. The caller must hold
 * one of two rights, and then the first parameter picks the mode. off clears the broadcast, while
 * live and liveme each build a new LiveBroadcast for the caller, with liveme passing true. Results
 * and errors go back to the caller as messages.
 */
using Quantum.Radio;
using Quantum.Commands;
using System.Data.Common;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Chat.Commands.General {
    internal class RadioStatusCommand : IChatCommand {
        public string PermissionRequired {
            get { return "command_radio_status"; }
        }

        public string Parameters {
            get { return "live/liveme/off"; }
        }

        public string Description {
            get { return "Activar/desactivar modo en vivo [DJ ONLY]"; }
        }

        public void Execute(GameClient session, Room room, string[] args) {
            // Either right lets the caller through. Lacking both, the caller only gets the refusal
            // message in the else branch.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("DJJ01") || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("KUS0247")) {
                if(args.Length != 1) {
                    // args[1] is compared as-is, so matching is case-sensitive and "Live" falls to
                    // default.
                    switch (args[1]) {
                        case "off":
                            QuantumEnvironment.GetGame().GetRadioManager().LiveBroadcast = null;
                            break;
                        case "live":
                            // Each assignment replaces any broadcast already set, so the latest
                            // command wins.
                            QuantumEnvironment.GetGame().GetRadioManager().LiveBroadcast = new LiveBroadcast(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), false);
                            break;
                        case "liveme":
                            QuantumEnvironment.GetGame().GetRadioManager().LiveBroadcast = new LiveBroadcast(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), true);
                            break;
                        default:
                            // Returning here skips the confirmation and leaves the radio state
                            // unchanged.
                            session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Parámetros inválidos: :rstatus " + this.Parameters, 1);
                            return;
                    }
                    // The reply re-reads LiveBroadcast after the switch. Null gives the not-live
                    // text; otherwise ShowUser picks between the two live texts.
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Cambios efectuados, ahora la radio "+(QuantumEnvironment.GetGame().GetRadioManager().LiveBroadcast==null? "no está en directo": (QuantumEnvironment.GetGame().GetRadioManager().LiveBroadcast.ShowUser? "está en directo y muestra tu usuario": "está en directo")), 1);
                } else {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Parámetros inválidos: :rstatus " + this.Parameters, 1);
                    return;
                }
            } else {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Tal parece que no puedes ejecutar este comando.", 1);
                return;
            }
        }
    }
}
