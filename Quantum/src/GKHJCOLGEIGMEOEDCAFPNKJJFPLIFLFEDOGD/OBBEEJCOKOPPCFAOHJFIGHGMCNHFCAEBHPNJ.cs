/*
 * Adds a word to, or removes a word from, the object returned by the room's GOJB... call. The room
 * is the one the session's user is currently in. The handler returns silently if the user is not
 * in a room, if the room is null, or if NHEI...(session) returns false. It then pops an int, a
 * bool and a string in that order, and the bool picks AddWord or RemoveWord. The small static
 * helpers do the casts from object that these steps rely on.
 */
namespace GKHJCOLGEIGMEOEDCAFPNKJJFPLIFLFEDOGD
{
    internal class OBBEEJCOKOPPCFAOHJFIGHGMCNHFCAEBHPNJ : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The user is fetched directly here, but through GetUser on the next step; both paths
            // call the same FNJ... method on the session.
            if (!IsInRoom(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(session)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            // Any failure here returns before anything is read from the packet, so a rejected
            // request leaves all of its fields unread.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session))
            {
                return;
            }

            // The int's value is discarded, but it is still popped so that the bool and the string
            // after it are read from the right positions. Removing this read would shift every
            // later field.
            ReadInt(packet);
            bool add = ReadBool(packet);
            string word = packet.PopString();
            // A true flag means add and false means remove. For example, a packet of (5, true,
            // "abc") adds "abc", while (5, false, "abc") removes it; the 5 is ignored either way.
            if (add)
            {
                // The boolean results of AddWord and RemoveWord are ignored, so a word that was
                // already present or absent produces no reply.
                AddWord(room.GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN(), word);
                return;
            }
            // GetFilter calls the same GOJB... method as the add branch, so both branches act on
            // one object.
            RemoveWord(GetFilter(room), word);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OBBEEJCOKOPPCFAOHJFIGHGMCNHFCAEBHPNJ()
        {
            // The constructor makes the same static call that Initialize wraps in the other
            // handlers.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInRoom(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUser(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadInt(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReadBool(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopBoolean();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AddWord(object filter, object word)
        {
            return ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.OKCBFHCMGLJEPILMCEECOBMHEPJMFHBJIIMF)filter).OKDPPMLPEICOGHMBKFJAKIJKKDKICCKPMHKD((string)word);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFilter(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RemoveWord(object filter, object word)
        {
            return ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.OKCBFHCMGLJEPILMCEECOBMHEPJMFHBJIIMF)filter).GEKLMCMJIHIGGKAFMDDGKIMIFCCGDJGGOLGK((string)word);
        }
    }
}
