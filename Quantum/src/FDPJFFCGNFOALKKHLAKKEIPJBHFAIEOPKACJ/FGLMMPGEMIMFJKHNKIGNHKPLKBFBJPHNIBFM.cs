/*
 * Switches an item's state string to "1" once, then calls the item's two update methods with fixed
 * arguments. PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO reaches that switch only after going from e
 * through GetPlayer, the room and GetRoomUser, and after a check that the GetDistance result is at
 * most 2. JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH switches an item it is handed directly, with no
 * user or distance check. Both paths return early when the state already equals "1", so a second
 * trigger on a switched item does nothing. The two two-argument methods have empty bodies, and the
 * constructor runs InitializeRuntime.
 */
#nullable disable

using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    internal class FGLMMPGEMIMFJKHNKIGNHKPLKBFBJPHNIBFM : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Empty body, so this call leaves the item unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        /// <summary>
        /// Also empty, so the item is left as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        /// <summary>
        /// The checks run in order, so each step reads only values already tested: e, its
        /// FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO result, the item, the room and then the user. A
        /// null at any link ends the call quietly. The parameters o and s are not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
        {
            if (e == null)
            {
                return;
            }
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }
            if (m == null)
            {
                return;
            }
            // GetPlayer calls FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO on e again and returns the
            // result checked above, cast here to DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetPlayer((object)e)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }
            // Looks up the entry in the room's user manager whose id matches GetId of that same
            // result.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUser((object)room.GetRoomUserManager(), GetPlayerId((object)e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            if (user == null)
            {
                return;
            }
            // An item already at "1" is left alone, so repeated triggers do not call the update
            // methods again.
            if (StringEquals((object)m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"1"))
            {
                return;
            }
            // The helper takes the user's two fields and the item's two values. A result of 2
            // passes, and a result of 3 ends the call with the item unchanged.
            if (GetDistance(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, GetItemX((object)m), m.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) > 2)
            {
                return;
            }
            // The state is written before UpdateState runs, so that call sees "1".
            m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            UpdateState((object)m, false, true);
            m.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
        }

        /// <summary>
        /// Switches the item with no user, room or distance check. Only a null item or a state
        /// already at "1" stops it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            if (e == null)
            {
                return;
            }
            if (StringEquals((object)e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"1"))
            {
                return;
            }
            // Same order as the user path: write "1", then
            // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true), then
            // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true). Here they are called on the item
            // directly rather than through UpdateState.
            e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            e.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            e.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FGLMMPGEMIMFJKHNKIGNHKPLKBFBJPHNIBFM()
        {
            // InitializeRuntime runs before anything else touches the new instance.
            InitializeRuntime();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlayer(object e)
        {
            // Casts e to JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN, so an object of another type makes
            // the cast throw InvalidCastException.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPlayerId(object e)
        {
            // Returns GetId() of e cast to DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUser(object e, int m)
        {
            // Asks the user manager e for the entry for id m. The caller treats a null answer as
            // the end of the call.
            return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object m)
        {
            // Compares as strings, so the test is by value. A null state against "1" gives false,
            // and a non-string argument makes the cast throw InvalidCastException.
            return (string)e == (string)m;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemX(object e)
        {
            // Returns the item's KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD value, the first of the two
            // item values passed to GetDistance.
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDistance(int e, int m, int o, int s)
        {
            // Passes the four values unchanged and in order, and returns the helper's result.
            return AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(e, m, o, s);
        }

        /// <summary>
        /// Casts e to the item type and passes m and o straight to
        /// GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateState(object e, bool m, bool o)
        {
            ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(m, o);
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // Calls the static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO with no arguments.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
