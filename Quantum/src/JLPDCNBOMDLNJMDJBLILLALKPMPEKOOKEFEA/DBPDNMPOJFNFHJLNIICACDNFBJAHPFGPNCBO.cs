using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA
{
    /// <summary>
    /// The help tickets (the game's module 32): the guides on duty and the open tickets between a
    /// user and a guide, in memory.
    /// </summary>
    public partial class DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO
    {
        private readonly Dictionary<int, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI> _guides = new Dictionary<int, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI>();
        private readonly List<DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI> _tickets = new List<DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI>();

        /// <summary>
        /// A guide goes on duty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ELGDMCFKCKCPOGDFBGCHNMNKOFBGEHCDNBKE(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI guide)
        {
            lock (_guides)
                _guides[guide.GetId()] = guide;
        }

        /// <summary>
        /// A guide goes off duty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DLKCMDPCILGCCACBBKHLLAHMDGKEKIAKCMHI(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI guide)
        {
            lock (_guides)
                _guides.Remove(guide.GetId());
        }

        /// <summary>
        /// How many guides are on duty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EHMIHKDLMCNKIICGFIAOKJMIOADCGJKNOJFK()
        {
            lock (_guides)
                return _guides.Count;
        }

        /// <summary>
        /// The open ticket the user is in, as the one who asked or as its guide; null when none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(int userId)
        {
            lock (_tickets)
                return _tickets.FirstOrDefault(ticket => ticket.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.GetId() == userId || (ticket.Guide != null && ticket.Guide.GetId() == userId));
        }

        /// <summary>
        /// Ends a ticket, whichever party ends it and whether it is closed or given back: neither
        /// party holds it any more and it leaves the open tickets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OOOCFJIMPDOCECJMOBEBCKBMDCOPLLFICJGL(DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI ticket, bool byRequester, bool closed)
        {
            if (ticket.Guide != null)
                ticket.Guide.IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG = null;
            ticket.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG = null;
            lock (_tickets)
                _tickets.Remove(ticket);
        }
    }
}
