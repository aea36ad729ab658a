/*
 * Answers a request that names a user id in the sender's current room. It reads the id from m and
 * first tries it with LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH; if that finds nothing, it falls back
 * to an ordinary room-user lookup. Either way it replies with a
 * DKNMOMLNNOEFFHNOPMBJDLOOGLGBMFNIPABD message built from whichever entry matched. Each static
 * helper casts its object argument to one concrete type and forwards one call, so an argument of
 * the wrong type throws InvalidCastException. Every failed check ends the request silently, with
 * no reply.
 */
using System.Runtime.CompilerServices;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    internal partial class BAOLAKGMPAHKLIKBJPJCNEDKDKHJMFLAIKGE : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// The room check runs before PopInt, so a request from a sender with no room reads nothing
        /// from m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // HasRoom receives the same object that GetHabbo(e) returns, cast to
            // DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.
            if (!HasRoom(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }

            int id = m.PopInt();
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI pet;
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(id, out pet))
            {
                // A match whose LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK differs from the sender's
                // room id is dropped rather than answered.
                if (pet.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK != GetRoomId(GetHabbo(e)))
                {
                    return;
                }
                if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null)
                {
                    return;
                }
                // The reply is sent before the second call. That call passes e, a fixed enum
                // value, the GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO of the
                // LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI checked as non-null above, and an empty
                // string.
                e.SendMessage(new DKNMOMLNNOEFFHNOPMBJDLOOGLGBMFNIPABD(pet));
                ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e, ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.DGIBHNPKLBJICJGMBMEIOAOOOGFCLCKCDCCO, pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO, "");
                // Returning here stops a matched id from also going through the room-user lookup
                // below.
                return;
            }

            // This is reached only when the try-lookup returned false. It walks the sender's room
            // through the helpers and looks up the same id with
            // LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP, whose result may be null.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUser(GetRoomUsers(((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC()), id);
            if (roomUser == null || roomUser.GetClient() == null)
            {
                return;
            }
            // Here GetHabbo casts the room user's client, so that client must be a
            // JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN.
            if (GetHabbo(GetClient(roomUser)) == null)
            {
                return;
            }
            e.SendMessage(new DKNMOMLNNOEFFHNOPMBJDLOOGLGBMFNIPABD(roomUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
        }

        /// <summary>
        /// Calls Initialize and then gzj, once per handler constructed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BAOLAKGMPAHKLIKBJPJCNEDKDKHJMFLAIKGE()
        {
            Initialize();
            gzj(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRoom(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object e)
        {
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUsers(object e)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUser(object e, int m)
        {
            return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClient(object e)
        {
            return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).GetClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRoomId(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
        }

        /// <summary>
        /// GetGame is typed as object, so the caller casts the result to
        /// PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gzj(object instance)
        {
        }
    }
}
