/*
 * Handles a session packet in two stages. When the session has a user, it first sends a reply
 * built from three values read off a manager. That manager is fetched again through the static
 * server accessor for each value. It then runs a chain of early-return checks on the user's
 * current room. Only if every check passes does it send a string request and set a flag on the
 * user. The static helpers take object arguments and cast them to concrete types, so an argument
 * of the wrong type throws InvalidCastException.
 */
using System.Runtime.CompilerServices;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using MDPGIDECCBKOAGHLACPCKMPAPMJCNMDPJEEJ;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace EJDFKFNNOIDPHNOCKJAPPNIOGDAPDHDIAHJH
{
    public class PKEIBOHPOHNHBKKGEKNCKBGLCIAEHCFKDKED : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // Without a user nothing happens, not even the reply, because later steps call members
            // on this value.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            // The reply goes out before any room check, so users outside a room, or in a room they
            // don't own, still receive it.
            session.SendMessage(new EGEPIHHODGEFJKBGMOFHOFLEFMMGJBGNCLEB(((JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)GetManager(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).FJDPICOHEDILELHFLFHAGOLMIMKHMGKECDOG(), GetFirstValue(GetManager(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())), GetSecondValue(GetManager(GetServer()))));

            // A null room passes the cast and is caught below, but a room of another type would
            // throw.
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = (LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetCurrentRoom(GetHabbo(session));
            if (room == null)
            {
                return;
            }

            // If this check on the user returns true, handling ends before the flag is set.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN())
            {
                return;
            }

            // Only the room's owner continues, matched by id against
            // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG, and only while
            // NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI is false.
            if (room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != GetHabboId(GetHabbo(session)) || ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI)
            {
                return;
            }

            if (GetRoomUserByHabbo(room.GetRoomUserManager(), GetHabboId(GetHabbo(session))) == null)
            {
                return;
            }

            // The request is the literal prefix followed by the user's Look, so a Look of abc
            // sends 5|abc. Without a WebSocket the check fails and the flag stays unset.
            if (!CheckRequest(session, string.Concat("5|", ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).Look)))
            {
                return;
            }

            SetFlag(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PKEIBOHPOHNHBKKGEKNCKBGLCIAEHCFKDKED() => Initialize();

        /// <summary>
        /// This casts to PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO, and the handler passes it the server
        /// accessor's result each time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManager(object server) => ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)server).HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFirstValue(object manager) => ((JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)manager).KLMEKENFMNGEKKJCLOMPODOMFCBGIJNFJOFI();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServer() => ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSecondValue(object manager) => ((JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD)manager).GGHJJJBEMEDDLAIHLBOFMOEPPACCGLMLANCM();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session) => ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo) => ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHabboId(object habbo) => ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserByHabbo(object roomUsers, int habboId) => ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)roomUsers).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId);

        /// <summary>
        /// It sends first and checks afterwards, so the send call runs even when the result is
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckRequest(object session, object value)
        {
            // The send returns nothing: the request went out when the session has a WebSocket.
            ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD((string)value);
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() != null;
        }

        /// <summary>
        /// Passes the value straight to the user's method, and the handler only ever calls this
        /// with true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlag(object habbo, bool value) => ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).NJJEMGEKIDCJBAPLJLBPGFDCLFNEKAKFENHJ(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize() => DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
}
