using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.commands
{
    /// <summary>
    /// A chat command under its other names (declared nowhere; the radio alert's base): its name,
    /// parameter text, description and run are the plain chat command's, so the command manager
    /// keeps it as one.
    /// </summary>
    public abstract class Command : Quantum.Commands.IChatCommand
    {
        public abstract string getCommandString();

        public abstract string getParameter();

        public abstract string getDescription();

        public abstract void translateCommand(GameClient Session, Room Room, string[] Params);

        public string PermissionRequired => getCommandString();

        public string Parameters => getParameter();

        public string Description => getDescription();

        public void Execute(GameClient session, Room room, string[] parameters) => translateCommand(session, room, parameters);
    }
}
