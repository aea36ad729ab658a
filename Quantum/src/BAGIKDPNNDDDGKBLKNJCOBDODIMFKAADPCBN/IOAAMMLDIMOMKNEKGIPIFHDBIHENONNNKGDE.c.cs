/*
 * Handles an incoming message by reading an item id and a definition id, finding that item in the
 * sender's current room and the definition in a global lookup, and replying to the same session
 * with a composer built from the definition, the item id and the user's id. The static wrappers
 * below cast their object arguments back to the session, message, user and room-item types and
 * forward one call each, so the handler chains them from session to user, user to room, and room
 * to item handler. A failed check or lookup ends the handler without a reply.
 */
using System.Runtime.CompilerServices;

namespace BAGIKDPNNDDDGKBLKNJCOBDODIMFKAADPCBN
{
    internal partial class ANHADLMFLMGMCLHIAMAAIBLFGJFOCGIFNFLL : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            // A null session ends the call before GetUser would cast it and call through it.
            if (session == null) return;

            if (GetUser((object)session) == null) return;

            // This is the same boolean user check that the other handler in this document wraps as
            // IsInRoom; when it is false, nothing is read from the message.
            if (!((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser((object)session)).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN()) { return; }

            // Both ints are read in wire order, the item id first and the definition id second, so
            // swapping these lines would swap their meanings. The wrapper and the direct PopInt
            // call read the same way.
            int itemId = PopInt((object)message);
            int definitionId = message.PopInt();

            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetItem((object)((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetRoom(GetUser((object)session))).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), itemId);
            if (item == null) { return; }

            // Items whose GGBIMPHEHJLBPJIIOAAKGJAAJHGMDJIAAEIK value is zero or negative are
            // ignored, so only values of 1 and up reach the definition lookup.
            if (item.GGBIMPHEHJLBPJIIOAAKGJAAJHGMDJIAAEIK < 1) { return; }

            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM definition;
            // The lookup follows the try pattern: on false the definition is left unset and the
            // handler returns before building any reply.
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(definitionId, out definition)) { return; }

            // GetUser is called a third time here rather than cached, so each call reads the user
            // from the session again.
            Send((object)session, (object)new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.NMKCJDJKCKHFKHPLANODAEIHOKEANMJBBKFL(definition, itemId, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser((object)session)).GetId()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ANHADLMFLMGMCLHIAMAAIBLFGJFOCGIFNFLL()
        {
            // The shared static call runs before the per-instance hook gfo.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            gfo((object)this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object message)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)message).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoom(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItem(object itemHandler, int itemId)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)itemHandler).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Send(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gfo(object instance)
        {
        }
    }
}
