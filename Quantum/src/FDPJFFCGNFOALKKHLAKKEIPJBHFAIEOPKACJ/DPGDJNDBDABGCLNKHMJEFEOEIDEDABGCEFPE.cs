/*
 * Advances an item through a stepped fill: each qualifying call moves a counter on the item
 * forward, writes the proportional value as the item's text, and once the counter reaches the
 * configured step count writes the item data's maximum and copies a field from the room user. The
 * main entry point first resolves the session's user, that user's current room and the matching
 * room user. It returns without change when any of these is null or when the room user's field
 * does not match the item's. Static helpers cast untyped objects and forward one call each. The
 * other three entry points are left empty.
 */
using System;
using System.Runtime.CompilerServices;

using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    /// <summary>
    /// All of the behaviour lives in PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO; the two other
    /// session-and-item methods and the item-only method have empty bodies.
    /// </summary>
    internal class DPGDJNDBDABGCLNKHMJEFEOEIDEDABGCEFPE : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) { }

        /// <summary>
        /// Worked example with a step count of 4, a maximum of 100 and the counter at 0: successive
        /// calls write 0, 25 and 50. On the fourth call the counter reaches 4, so the proportional
        /// branch is skipped, and if FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO is 0 the text becomes
        /// 100. request and hasRights are not read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = null;
            // These are doubles, so step / modes divides in floating point and does not truncate.
            double step, modes, maxValue, value;

            if (session != null)
            {
                // A null session user ends the call here, before GetCurrentRoom would call a
                // member on it.
                if (GetSessionUser(session) == null)
                {
                    return;
                }

                if (item == null)
                {
                    return;
                }

                room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetCurrentRoom(GetSessionUser(session));

                if (room != null)
                {
                    // Looks up the room user by the session user's id; a null result is handled
                    // like an absent room by the check below.
                    user = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUser(GetRoomUsers(room), GetUserId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                }

                // Acts only when the room user's field equals the item's field; otherwise the call
                // returns with no changes.
                if (user != null && user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP == item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ)
                {
                    // The return value is discarded; only the call itself matters here.
                    ReadItemValue(item);
                    // This is a post-increment: step takes the counter's old value, so the first
                    // call yields step 0, while the comparison below sees the new value.
                    step = item.HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL++;
                    modes = item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO;
                    maxValue = item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO;

                    // Compares the incremented counter with the step count; with a count of 4 this
                    // holds for the first three calls.
                    if (item.HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL < item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO)
                    {
                        // Example: step 2 of 4 with a maximum of 100 gives 50.
                        value = step / modes * maxValue;
                        // The value is formatted through the supplied format provider, not the
                        // current culture.
                        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = value.ToString((IFormatProvider)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.CNAJJAJFMILMFKBADOMPHDLEPMMDIEHNEOJB);
                        // This is the same call UpdateItemState makes, invoked directly.
                        item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                        return;
                    }

                    // Reached once the counter is no longer below the step count; the final state
                    // is written only while this field is 0.
                    if (item.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO == 0)
                    {
                        item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                        // The maximum is formatted with plain ToString(), so here the current
                        // culture applies, unlike in the proportional branch.
                        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)GetItemData(item)).APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO.ToString();
                        UpdateItemState(item, false, true);
                        // Runs after the state update, passing 3 and true to
                        // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ.
                        RequestItemUpdate(item, 3, true);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DPGDJNDBDABGCLNKHMJEFEOEIDEDABGCEFPE()
        {
            // The shared static call runs before the instance is used.
            EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionUser(object session)
        {
            // Each helper casts its object argument to one concrete type and forwards one call. A
            // wrong type throws InvalidCastException, and a null argument throws
            // NullReferenceException at the member call.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUsers(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).GetId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUser(object users, int userId)
        {
            // Resolves a room user from the manager by numeric id.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)users).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadItemValue(object item)
        {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemData(object item)
        {
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateItemState(object item, bool first, bool second)
        {
            ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RequestItemUpdate(object item, int cycles, bool flag)
        {
            ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(cycles, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            // Forwards to a static member of another type; both classes in this folder call it
            // from their constructors.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
