/*
 * Chat command that calls AddMysteryBox on an object reached through the caller's session. It
 * takes no parameters and sends no reply.
 */
using Quantum.Commands;
using System.Data.Common;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Chat.Commands.General {
    internal class NewBoxCommand : IChatCommand {
        public string PermissionRequired {
            get { return "command_restricted_newbox"; }
        }

        public string Parameters {
            get { return ""; }
        }

        public string Description {
            get { return "Recibir una caja misteriosa [DEBUG]"; }
        }

        public void Execute(GameClient session, Room room, string[] args) {
            // The room and args are ignored, and each run makes exactly one AddMysteryBox call.
            session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FGHHDJGBIFMOPHGCHLAPNCJAAFGLPPDKNLGM().AddMysteryBox();
        }
    }
}
