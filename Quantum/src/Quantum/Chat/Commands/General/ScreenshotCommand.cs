/*
 * Chat command whose PermissionRequired and Parameters are empty strings. Its Execute body is
 * empty, so running it changes no state and sends no reply.
 */
using Quantum.Clients;
using Quantum.Rooms;
using Quantum.Chat.Commands;
using System.Data.Common;

namespace Quantum.Chat.Commands.General {
    internal class ScreenshotCommand : IChatCommand {
        public string PermissionRequired {
            get { return ""; }
        }

        public string Parameters {
            get { return ""; }
        }

        public string Description {
            get { return "Tomar una captura de la Sala actual"; }
        }

        public void Execute(GameClient session, Room room, string[] args) {
        }
    }
}
