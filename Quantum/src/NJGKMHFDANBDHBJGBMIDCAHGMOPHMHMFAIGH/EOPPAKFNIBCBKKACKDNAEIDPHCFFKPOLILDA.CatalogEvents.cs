using System.Collections.Generic;
using System.Linq;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH
{
    public partial class EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA
    {
        /// <summary>
        /// The commands the help box lists for a session (declared nowhere; written from its
        /// caller, the help box web event, which asks with true and marks each with CanUse): every
        /// command when all is set, else those the session's user may use; each under its name.
        /// </summary>
        public Dictionary<string, BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL> GetCommandsForUser(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, bool all)
        {
            return _commands.Where(command => all || CanUse(session, command.Key)).ToDictionary(command => command.Key, command => command.Value);
        }

        /// <summary>
        /// Whether the session's user may use the command of the name: its rank holds the command's
        /// permission (permissions_commands), as a typed command is checked.
        /// </summary>
        public bool CanUse(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string name)
        {
            return CEPODPKIAPAPFIECHBJOFPMFJCALPPJMLIKP(name, out BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL command)
                && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null
                && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasCommand(command.GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF());
        }
    }
}
