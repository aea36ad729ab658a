using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA
{
    /// <summary>
    /// A help ticket between the user who asked for help and the guide who took it, with the chat
    /// lines it carries (sender id, text).
    /// </summary>
    public class DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI
    {
        public PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
        internal PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI Guide;
        private readonly List<Tuple<int, string>> _chats;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI requester, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI guide, List<Tuple<int, string>> chats)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI = requester;
            Guide = guide;
            _chats = chats;
        }

        /// <summary>
        /// The ticket's other party as seen by the given user: the guide for the requester, the
        /// requester for anyone else; null when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI OtherParty(int userId)
        {
            return DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.GetId() == userId ? Guide : DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
        }

        /// <summary>
        /// The other party's user id; 0 when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CEFNMNODAOKEMFIHNPAEOJMANKGCOEBOCNML(int userId)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI other = OtherParty(userId);
            return other != null ? other.GetId() : 0;
        }

        /// <summary>
        /// The other party's client; null when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF(int userId)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI other = OtherParty(userId);
            return other != null ? other.GetClient() : null;
        }

        /// <summary>
        /// The chat lines the ticket carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Tuple<int, string>> CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML()
        {
            return _chats;
        }
    }
}
