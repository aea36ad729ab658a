/*
 * Handles an incoming message that names a room and a user, acting only after three checks pass:
 * the room is found, the sender's id equals the id the room returns, and the room's own test on
 * the target user id succeeds. It then looks up the target user's session, applies the user id to
 * the room and, when the room can also be found by its id through the game object, updates that
 * user's entry inside the room. The static helpers each wrap a single call on a plain object,
 * casting it first where the call needs a specific type.
 */
using System.Runtime.CompilerServices;

namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    internal class NFJIEAPMPDLOCIBPBFOEDEKPDENDPLCCMBON : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // Two ints are popped in order, room id first and target user id second; reading them
            // the other way round would swap the fields.
            int num = m.PopInt();
            int userId = m.PopInt();
            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM room = null;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(num, out room))
            {
                return;
            }
            // A sender whose id differs from the room's returned id stops here with no reply or
            // alert.
            if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUserData(e)).GetId() != room.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK())
            {
                return;
            }
            if (!room.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(userId))
            {
                return;
            }
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI session = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(userId);
            // A missing session ends the handler with an alert before ApplyToRoom, so the room
            // object is left unchanged.
            if (session == null)
            {
                SendAlert(e, "No sé encontró este usuario");
                return;
            }
            ApplyToRoom(room, userId);
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP targetRoom = null;
            // This second lookup is keyed by room.RoomId; if it fails, the in-room update is
            // skipped but the reply below is still sent.
            if (((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(room.RoomId, out targetRoom))
            {
                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI targetSession = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)FindRoomUser(targetRoom.GetRoomUserManager(), userId);
                // A null result skips the status change, the flag and the message to that user.
                if (targetSession != null)
                {
                    // The value "3" written here matches the 3 sent in the message below.
                    SetStatus(targetSession, "flatctrl", "3");
                    targetSession.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                    KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN roomManager = targetSession.GetClient();
                    if (roomManager != null)
                    {
                        // The message carries the room id read through GetRoomId together with the
                        // same value 3 used for the status.
                        roomManager.SendMessage(new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(targetSession.GetClient(), GetRoomId(targetRoom), 3));
                    }
                }
            }
            // Reached on every path that found a session: the reply echoes the popped room id, the
            // found session and a fixed 1.
            e.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.BENGEAJAONHLOHIJFGEICJFAFFMDNKIAPNFO(num, session, 1));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NFJIEAPMPDLOCIBPBFOEDEKPDENDPLCCMBON()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object GetUserData(object e)
        {
            // The argument is cast before the call, so an object of another type throws
            // InvalidCastException.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void SendAlert(object e, object m)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO((string)m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void ApplyToRoom(object e, int m)
        {
            ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)e).KIDGHFFMDFGNJLLJJCKONLBFDGAPOJKOHNEM(m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object FindRoomUser(object e, int m)
        {
            // Casts to the room user manager type, then looks up the entry by user id; the caller
            // casts the result again.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void SetStatus(object e, object m, object o)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI((string)m, (string)o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal int GetRoomId(object e)
        {
            // Reads RoomId after the cast, matching the key used for the lookup in the handler.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).RoomId;
        }
    }
}
