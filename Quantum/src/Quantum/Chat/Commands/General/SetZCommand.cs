/*
 * Chat command that sets the caller's BuildHeight. A number turns it on at that height, clamped to
 * -12..64, while off or stop turns it off. A call with exactly one argument does nothing and sends
 * no reply.
 */
using System;
using System.Linq;
using Quantum.Commands;
using System.Data.Common;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Chat.Commands.General {
    internal class SetZCommand : IChatCommand {
        public string PermissionRequired {
            get { return "command_setz"; }
        }

        public string Parameters {
            get { return "%altura%/off"; }
        }

        public string Description {
            get { return "Establecer altura para construir"; }
        }

        public void Execute(GameClient session, Room room, string[] args) {
            if(args.Length != 1) {
                var command_value = ((string)args[1]).ToLower();
                // Lowercasing first means OFF or Stop also disable it.
                if(command_value == "off" || command_value == "stop") {
                    session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BuildHeight.Active = false;
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("[setz] Desactivado", 1);
                    return;
                } else {
                    double z;
                    // This parses the raw argument with the current culture, so the decimal
                    // separator it accepts depends on that setting.
                    if(double.TryParse(args[1], out z)) {
                        // For example, 100 becomes 64, -20 becomes -12, and 3.5 passes unchanged.
                        if(z < -12)
                            z = -12;
                        if (z > 64)
                            z = 64;
                        // The message shows the clamped value and is sent before Height and Active
                        // are updated.
                        session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(string.Concat("[setz] Establecido a: ", z), 1);
                        session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BuildHeight.Height = z;
                        session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BuildHeight.Active = true;
                        return;
                    }
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("[setz] Altura inválida", 1);
                    return;
                }
            }
        }
    }
}
