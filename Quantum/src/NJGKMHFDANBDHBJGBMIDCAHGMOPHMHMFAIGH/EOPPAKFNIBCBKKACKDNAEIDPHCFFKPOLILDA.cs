using System.Collections.Generic;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH
{
    /// <summary>
    /// The chat commands, each kept under the name its class gives less the "command_" prefix, so
    /// ":sit" typed in a room finds "command_sit". The chat manager hands every room message here
    /// first.
    /// </summary>
    public partial class EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA
    {
        private const string NamePrefix = "command_";

        private readonly Dictionary<string, BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL> _commands = new Dictionary<string, BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL>();

        public EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA()
        {
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.BEDHBFNDDJOEBEPLNKIGMBLJEMMBDPPBKJFM());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.CGIPMGDOMCCLNNPCONFBKLOEDIIMCAMPNMON());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.GNPAMGMJJMLGOHCKFNLIPDGKKOJDNJFKCNJB());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.JKAIDMIEHIDCCOFJFGGINNKGLPFOPAPGFOIF());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.KMIMNHOCNJDKPCFLDFOCDDGMNJBIFAOOJICA());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.LKCPHFBFJPGHAFFOHKMFDOKDADFCDJHGFHJA());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.MBIPEBGJCDAOEJOEMHOKJCGMDMJCGKAJLDDM());
            Register(new KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN.NAFCECAMDGIGIEPFLEBMHCNKCJMDBIBFMHBM());
            Register(new JHHKPPCHAMFBIGMAPPKCANEDKBKNCEBEKDDI.HDBLEDKPLDMDMOBADIIDHDMEHDHMLPJAAMLJ());
            Register(new JHHKPPCHAMFBIGMAPPKCANEDKBKNCEBEKDDI.JODJMBKNHGLKOLOGIPCMDGEMFPMFPOMIAABP());
            Register(new JHHKPPCHAMFBIGMAPPKCANEDKBKNCEBEKDDI.OLDOBNCAODIPPJNEPKMKGFGNOIOPNBGCCICH());
            Register(new HMOIOPEACOOHKLELAIAGKAALOHCAPGKPNHIB.ENLONEDGHPFLAPPFJJCIDPCJBOIHPMEMEFCM());
            Register(new NOGDFNDNNIDGNHAPCFABBBNIEPNKDCHEPGGP.GCHKHJOLAFJACEFINKJMFFENNDKHNFABLBEP());
            Register(new NOGDFNDNNIDGNHAPCFABBBNIEPNKDCHEPGGP.OIIPEKBAKKCLMMNLMKIKEHPCEBLLALGCLFOJ());
            Register(new PINBMDAEINJNBBHMNBBHAJBNEJLOKJHBOFDG.ENJEDIPGMIPHDAEJEDMMBHIJJJOFFOCNEBDG());
            Register(new PINBMDAEINJNBBHMNBBHAJBNEJLOKJHBOFDG.LHLBLBEDCLHFHMBDGEBIIHKJJPENCNPKCGDM());
            Register(new Quantum.Game.Commands.Staff.RoomMuteCommand());
            Register(new Quantum.Game.Commands.Staff.RoomUnmuteCommand());
            Register(new Quantum.Game.Commands.Staff.StaffAlertCommand());
            Register(new Neon.Game.Commands.Handlers.Moderator.AllAroundMeCommand());
            Register(new Neon.Game.Commands.Handlers.Moderator.AllEyesOnMeCommand());
            Register(new Neon.Game.Commands.Handlers.Moderator.CoordsCommand());
            Register(new Quantum.HabboHotel.Rooms.Chat.Commands.Types.ReloadCommand());
            Register(new Quantum.HabboHotel.Rooms.Chat.Commands.Types.RoomSpecialActionCommand());
            Register(new Quantum.HabboHotel.Rooms.Chat.Commands.Events.PublicityAlertCommand());
            Register(new Quantum.HabboHotel.Rooms.Chat.Commands.User.PushCommand());
            Register(new Quantum.IO.Command.Commands.PullCommand());
            Register(new StaffCommands.OpenPageCommand());
            Register(new Commands.Administrator.RoomEventAlertCommand());
            // Commands: setz, newbox, radio status and alert, poison ban, burn, cloneroom, usernew, profile
            Register(new Quantum.Chat.Commands.General.SetZCommand());
            Register(new Quantum.Chat.Commands.General.NewBoxCommand());
            Register(new Quantum.Chat.Commands.General.RadioStatusCommand());
            Register(new Quantum.commands.type.CommandRadioAlert());
            Register(new Quantum.Communication.Packets.Outgoing.Handshake.PoisonBanCommand());
            Register(new Quantum.Game.Inventory.Commands.BurnCommand());
            Register(new Mango.Habbo.Commands.Self.CloneCommand());
            Register(new StaffCommands.UserNewCommand());
            Register(new StaffCommands.ProfileCommand());
        }

        /// <summary>
        /// A plain-named chat command (IChatCommand, the same four members under other names) is
        /// kept the same way, under the name its permission gives.
        /// </summary>
        private void Register(Quantum.Commands.IChatCommand command)
        {
            Register(new PlainCommand(command));
        }

        private sealed class PlainCommand : BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
        {
            private readonly Quantum.Commands.IChatCommand _command;

            public PlainCommand(Quantum.Commands.IChatCommand command)
            {
                _command = command;
            }

            public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() => _command.PermissionRequired;

            public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() => _command.Parameters;

            public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() => _command.Description;

            public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters) => _command.Execute(session, room, parameters);
        }

        private void Register(BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL command)
        {
            string name = command.GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF();
            if (name.StartsWith(NamePrefix))
            {
                name = name.Substring(NamePrefix.Length);
            }
            _commands[name] = command;
        }

        /// <summary>
        /// Finds a command by the word typed after the colon, in lower case.
        /// </summary>
        public bool CEPODPKIAPAPFIECHBJOFPMFJCALPPJMLIKP(string name, out BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL command)
        {
            return _commands.TryGetValue(name, out command);
        }

        /// <summary>
        /// Runs a message of the form ":name words…" as a command when the player's rank holds the
        /// command's name (permissions_commands) and no ban on it runs. True when the message was a command, which then never reaches
        /// the room.
        /// </summary>
        public bool EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser)
        {
            if (session == null || string.IsNullOrEmpty(message) || !message.StartsWith(":"))
            {
                return false;
            }

            string[] parameters = message.Substring(1).Split(' ');
            string name = parameters[0].ToLower();
            BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL command;
            if (!CEPODPKIAPAPFIECHBJOFPMFJCALPPJMLIKP(name, out command))
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("El comando ':" + name + "' no existe", 1);
                return true;
            }

            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (!habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasCommand(command.GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF()))
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No tienes permiso para usar el comando ':" + name + "'", 1);
                return true;
            }

            // A command the ban command (or a command's own cooldown) blocked for this user, kept
            // as typed (":name").
            double minutesLeft;
            if (habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().IsCommandBanned(message, out minutesLeft))
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes usar el comando ':" + name + "' por " + minutesLeft + " minutos", 1);
                return true;
            }

            command.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(session, room, parameters);
            return true;
        }

        /// <summary>
        /// The words from index start on, joined by spaces.
        /// </summary>
        public static string BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(string[] parameters, int start)
        {
            return start < parameters.Length ? string.Join(" ", parameters, start, parameters.Length - start) : "";
        }
    }
}
