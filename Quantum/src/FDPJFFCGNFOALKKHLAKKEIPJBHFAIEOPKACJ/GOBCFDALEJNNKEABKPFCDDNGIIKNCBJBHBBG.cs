/*
 * Advances an item's state one step each time a user within range triggers it, and writes a final
 * state once a counter reaches a limit taken from the base item.
 * PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO finds the user through the room, sends a user who is too
 * far away toward the item through ApproachItem, and otherwise increments the item's
 * HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL counter. Below the limit the state becomes a fraction of
 * the base item's APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO value. At the limit the state becomes that
 * value itself, the user's MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ is stored, and RequestUpdate runs
 * with 3. The stored GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL value then acts as a guard.
 */
#nullable disable

using System;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    internal partial class GOBCFDALEJNNKEABKPFCDDNGIIKNCBJBHBBG : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Empty body, so nothing happens for this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        /// <summary>
        /// Also empty, so the item is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        /// <summary>
        /// Null checks run in order, so each later step reads only values already tested: e, its
        /// FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO result, the item, the room and the user. The
        /// parameters o and s are not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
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
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }
            // The user manager is cast to HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN and asked for the
            // entry whose id matches GetPlayerId of the same FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO
            // result.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetUserManager((object)room)).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetPlayerId((object)e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            if (user == null)
            {
                return;
            }
            // A helper result above 2 sends the user toward the item and ends the call before the
            // counter is touched, so only calls from within 2 count.
            if (GetDistance(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, m.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), GetItemY((object)m)) > 2)
            {
                ApproachItem((object)user, (object)m);
                return;
            }
            // NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN runs on every in-range call, including calls
            // that later stop at the GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL guard.
            m.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN();

            // The counter is incremented before any branch, while the old value drives the
            // fraction. On the first call, count is 0 and the stored counter becomes 1.
            int previousCount = m.HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL;
            m.HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL = previousCount + 1;
            double count = previousCount;

            // The divisor and factor are read as double, so the division below keeps its fraction
            // instead of truncating.
            double divisor = ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetBaseItem((object)m)).FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO;
            double factor = m.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO;
            // Compares the new counter with the base item's limit. With limit 4 and factor 6,
            // calls one to three write 0, 1.5 and 3, and the fourth call, with counter 4, goes to
            // the final branch. A limit of 0 sends even the first call there, so this division
            // never sees a zero divisor while the counter is not negative.
            if (m.HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL < m.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO)
            {
                // The largest step value is (limit - 1) / limit * factor, so with a positive
                // factor this branch stays below the full factor and leaves that value to the
                // final branch.
                double state = count / divisor * factor;
                // Formatting uses the ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ provider, so the
                // decimal separator comes from that provider rather than from the current culture.
                m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = state.ToString((IFormatProvider)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.CNAJJAJFMILMFKBADOMPHDLEPMMDIEHNEOJB);
                UpdateState((object)m, false, true);
                return;
            }

            // A value of 0 means no user has been stored. Any other value stops the call, so after
            // completion further calls only advance the counter and call
            // NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN. A user whose
            // MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ is 0 leaves the guard open.
            if (m.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL != 0)
            {
                return;
            }
            m.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
            // The same APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO field is read here as an int and
            // written without a format provider.
            int finalState = m.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO;
            m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = finalState.ToString();
            UpdateState((object)m, false, true);
            // RequestUpdate runs only in this final branch and only after UpdateState, passing 3
            // where the class that writes "1" passes 2.
            RequestUpdate((object)m, 3, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GOBCFDALEJNNKEABKPFCDDNGIIKNCBJBHBBG()
        {
            // InitializeRuntime runs before egi receives the new instance.
            InitializeRuntime();
            egi((object)this);
        }
        /// <summary>
        /// The per-instance hook the constructor calls; the interactor needs nothing from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void egi(object instance)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserManager(object e)
        {
            // Casts e to LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP and returns its GetRoomUserManager()
            // result as object.
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPlayerId(object e)
        {
            // Returns GetId() of e cast to DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemY(object e)
        {
            // Returns the item's JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA value, the second item value
            // passed to GetDistance.
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDistance(int e, int m, int o, int s)
        {
            // Passes the four values unchanged and in order, and returns the helper's result.
            return AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(e, m, o, s);
        }

        /// <summary>
        /// Calls the user's BAMMHJHMIHDJJIABHBDGKFHILFLJFFGIDBFD with the item. It is used only
        /// when the distance result exceeds 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApproachItem(object e, object m)
        {
            ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).BAMMHJHMIHDJJIABHBDGKFHILFLJFFGIDBFD((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseItem(object e)
        {
            // Returns the item's HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC result as object, which the
            // caller casts to FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP to read the limit.
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        /// <summary>
        /// Casts e to the item type and passes m and o to GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP.
        /// Both calls in this class pass false and true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateState(object e, bool m, bool o)
        {
            ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(m, o);
        }

        /// <summary>
        /// Casts e to the item type and passes m and o to ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ. The
        /// only call passes 3 and true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RequestUpdate(object e, int m, bool o)
        {
            ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(m, o);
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
            // Calls the static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO with no arguments. The
            // constructor runs it first.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
