using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA
{
    public partial class DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO
    {
        /// <summary>
        /// A user asks for help (KEBBLD…'s ADDJCO… hands over the request's kind and text; declared
        /// nowhere): a guide on duty who is not the user and holds no ticket takes it, and both
        /// hold the new ticket, its first chat line the user's text. The ticket keeps no kind. A
        /// user already in a ticket, or with no guide free, opens none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PPMGKLFAJIPIMPDDNMLGEJCBLKENGPPLMDGO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int type, string message)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(user.GetId()) != null)
                return;

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI guide;
            lock (_guides)
                guide = _guides.Values.FirstOrDefault(g => g.GetId() != user.GetId() && g.IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG == null);
            if (guide == null)
                return;

            DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI ticket = new DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI(user, guide, new List<Tuple<int, string>> { Tuple.Create(user.GetId(), message) });
            user.IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG = ticket;
            guide.IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG = ticket;
            lock (_tickets)
                _tickets.Add(ticket);
        }
    }
}
