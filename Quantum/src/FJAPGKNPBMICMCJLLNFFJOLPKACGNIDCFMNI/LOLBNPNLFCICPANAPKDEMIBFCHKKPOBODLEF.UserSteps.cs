/*
 * Reacts to a room user stepping on or off this item, and supplies a set of small static
 * forwarding helpers. OnUserStep reads the interaction type once from the definition returned by
 * HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() and branches on it. Effect items set or clear the user's
 * effect. Exercise machines turn a counter into an amount and reset the counter. Toggle, marker
 * and pressure-pad items rewrite the state string HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO and then
 * call GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true). Team tiles go to InvokeRoomAction. Most
 * helpers cast an object argument to one fixed type and call a single member on it, so an argument
 * of another runtime type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// Applies the item's reaction to a room user standing on or leaving its tiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnUserStep(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            // The helper is created before the null checks but only used in the pressure-pad case,
            // where its two methods serve as predicates for Any. It must hold the room (set below)
            // before those predicates run.
            var tileCheck = new CFBMFBONGDGMKICOCMOMOLMGNGPABFJPJPGG();
            if (user == null) return;
            // Nothing happens at all while LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK is 0, so none of
            // the cases below runs for such an item.
            if (LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK == 0) return;

            tileCheck.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            // The switch uses this copy of the interaction type. The pressure-pad condition reads
            // it again from the definition instead.
            FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction = HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;

            switch (interaction)
            {
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ExerciseMachine:
                    {
                        // A configured effect is only reset to 0 when CheckUserState reports false for this
                        // user.
                        if (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO > 0 && !CheckUserState(user))
                            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                        // A value of 0 or less here skips the pass-on step, but the counter is
                        // still reset at the end of this case.
                        if (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK > 0)
                        {
                            // The counter is divided by 120 and rounded down. For example, 250
                            // gives floor(2.083) = 2, and 119 gives 0, so nothing is passed on.
                            // The remainder (10 in the first example) is lost, because the counter
                            // is set to 0 afterwards either way.
                            int amount = ToInt32(Math.Floor(BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ / 120d));
                            if (amount > 0)
                            {
                                ((ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD)GetSecondComponent(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetUserClient(user), HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK, amount, false);
                            }
                        }
                        // Only definitions with APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO above 1 have
                        // their state reset. The state string is assigned before
                        // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP is called, so that call sees "0".
                        if (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO > 1)
                        {
                            HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                        }
                        // Reached on every path through this case, so the next step starts
                        // counting from 0.
                        BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = 0;
                        return;
                    }
                // A toggle tile only resets its state to "0" when the same count check as the
                // exercise machine passes. It never touches the user's effect.
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ToggleTile:
                    if (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO > 1)
                    {
                        HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                        GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                    }
                    return;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.EffectTile:
                    // A positive effect id on the definition marks the tile as effect-bearing.
                    // Stepping off, where CheckUserState is false, clears the user's effect.
                    if (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO > 0 && !CheckUserState(user))
                        user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                    return;
                // Both interaction types share one body. The effect is applied first, and then
                // some item names get an extra action.
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.EffectGiver:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CostumeHopper:
                    {
                        // An id of 0 or less leaves the user's current effect as it is, rather
                        // than clearing it.
                        int effectId = HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO;
                        if (effectId > 0)
                            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(effectId);
                        string itemName = HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK;
                        // StringEquals casts both sides to string and uses ordinal, case-sensitive
                        // equality, so the name must match exactly. Names other than the two
                        // checked here get only the effect.
                        if (StringEquals(itemName, "xmas10_fireplace"))
                        {
                            // The client is checked for null before the account call. The room
                            // message below is sent even when there is no client.
                            object client = GetUserClient(user);
                            if (client != null)
                                ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)client).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FJHGHOJANODABEHHIAMOIIAMOINCHLLPAGOK("ha-1006-63");
                            // The room is fetched and null-checked separately. When it is null,
                            // the message is skipped without error.
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
                            if (room != null)
                                room.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.AMCHNKDBFPECCPGODKALGHCAODEEGIGPBAAO(user, false), false);
                        }
                        else if (StringEquals(itemName, "hween12_costume_hopper"))
                        {
                            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(user.GetClient(), "ACH_CostumeHopper", 1, false);
                        }
                        return;
                    }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.MarkerTile:
                    // The marker switches to state "4" only while CheckUserState holds for the user. It is
                    // never switched back in this method.
                    if (CheckUserState(user))
                    {
                        HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "4";
                        GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                    }
                    return;
                // Both pad types share one body. The inner condition tells them apart by reading
                // the interaction type again.
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.PressurePad:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.PressurePadBed:
                    {
                        // The state must currently be "1". For PressurePad, the reset happens when
                        // the room is null or no entry of FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP()
                        // satisfies LAEIONGNODNAODBJNEIMJCMDLNFGJJLNGPBJ. For PressurePadBed, it
                        // happens when the room is null or some entry satisfies
                        // MHNOLCNJALFMMMKCJAFFOBEPFEKNLJMIFOCK. A null room therefore resets
                        // either pad without checking any entry.
                        if (StringEquals(HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "1")
                            && ((HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.PressurePad
                                    && (LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null || !FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().Any(tileCheck.LAEIOEHNNGNAODBJNEIMJCMDLNFGJJLNGPBJ)))
                                || (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.PressurePadBed
                                    && (LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null || FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().Any(tileCheck.MHNOLCNJALFMMMKCJAFFOBEPFEKNLJMIFOCK)))))
                        {
                            // Same two-step order as the other cases: write the state, then call
                            // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true).
                            HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                        }
                        // The effect is removed through SetUserValue rather than by setting effect 0
                        // directly, and only when the user's check returns false.
                        if (HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO > 0 && !user.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                            SetUserValue(user, 0);
                        return;
                    }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.TeamTileA:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.TeamTileB:
                    // Team tiles pass the room, LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, the user and
                    // this item to InvokeRoomAction, which handles them fully.
                    InvokeRoomAction(LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD(), LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, user, this);
                    return;
                // Any other interaction type ignores the step.
                default:
                    return;
            }
        }

        /// <summary>
        /// GetGameMap returns the room's GetRoomUserManager() result cast to the map type. The tile
        /// counts as free when that object's lookup at the tile's X and Y returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsTileFree(Point tile)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetGameMap(LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD())).LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(tile.X, tile.Y) == null;
        }
        /// <summary>
        /// Forwards to a static member with no arguments and no result. It relies on no state of
        /// this item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunGlobalTask()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        /// <summary>
        /// True for both positive and negative infinity. False for NaN and for every finite value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInfinite(double value)
        {
            return double.IsInfinity(value);
        }
        /// <summary>
        /// The argument must be the same game type that GetGame's result is cast to elsewhere in
        /// this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFromGame(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).NGCMMELPCLIIMEKKKBHBENDNOHHOKMEOIAAL();
        }
        /// <summary>
        /// Both arguments are cast to string, so a non-string argument throws InvalidCastException.
        /// Two nulls compare equal, and a null never equals a non-null string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// The target must be an FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP. The result is whatever its
        /// flag member returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlag(object target)
        {
            return ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)target).AJFPEDMHGMBDEFBDOHGAHDGKHLACGGBMBMJP();
        }
        /// <summary>
        /// Passes the interaction type straight to MNOHLMPKMCAPLEBJHBANLIDJFJEHCODCGFHG and returns
        /// that result as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveInteraction(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction)
        {
            return MNOHLMPKMCAPLEBJHBANLIDJFJEHCODCGFHG(interaction);
        }
        /// <summary>
        /// Empties the list in place, so every holder of the same list sees it empty. Only a List
        /// of Quantum.Pathfinding.GridPoint is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object list)
        {
            ((List<Quantum.Pathfinding.GridPoint>)list).Clear();
        }
        /// <summary>
        /// GC.SuppressFinalize stops the runtime from running the target's finalizer and throws
        /// ArgumentNullException for a null target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuppressFinalize(object target)
        {
            GC.SuppressFinalize(target);
        }
        /// <summary>
        /// Performs the same coordinate lookup that IsTileFree uses, but on a map object the caller
        /// supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapItemAt(object map, int x, int y)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)map).LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(x, y);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyItem(object room, object item)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)room).MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeUserAction(object user)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
        }
        /// <summary>
        /// Passes both bounds unchanged to RandomUtil.NextInclusive. Which bounds are included is
        /// decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextValue(int first, int second)
        {
            return Quantum.Core.Util.RandomUtil.NextInclusive(first, second);
        }
        /// <summary>
        /// This overload takes a Point. The overload further down takes separate coordinates and a
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveUserTo(object user, Point target)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(target);
        }
        /// <summary>
        /// Despite the name, the result is the room's GetRoomUserManager() value. IsTileFree and
        /// GetMapItemAt cast it to the map type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGameMap(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapEntry(object map, int index)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)map).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(index);
        }
        /// <summary>
        /// Reads the same member as GetItemPosition, but on a room user rather than an item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetUserPosition(object user)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomEntry(object room, int index)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)room).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(index);
        }
        /// <summary>
        /// The item must be of this class. Both arguments are forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemValue(object item, int value, bool flag)
        {
            ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(value, flag);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetItemPosition(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
        }
        /// <summary>
        /// The handler must be an AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC. The two points and the user
        /// are passed in the order given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateUserMove(object handler, Point from, Point to, object user)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)handler).GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(from, to, (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemNumber(object item)
        {
            return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
        }
        /// <summary>
        /// Static form of the state-update call that OnUserStep makes as
        /// GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateItemState(object item, bool first, bool second)
        {
            ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUser(object user)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK();
        }
        /// <summary>
        /// OnUserStep uses this wrapper for the exercise and fireplace branches and casts the
        /// result to the client type there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserClient(object user)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).GetClient();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientAccount(object client)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)client).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }
        /// <summary>
        /// SetUserData and SetUserExtra accept the same target type but call different setters with
        /// the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserData(object target, int value)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).JJALPJGMJELGPNIIOFLCEBCEABNINPOBPDEI(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserExtra(object target, int value)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)target).BEFNECMFEEBDMODHEIBLEFADCBIKGEBKBELP(value);
        }
        /// <summary>
        /// Point equality compares both X and Y, so two points are equal only when both coordinates
        /// match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PointsEqual(Point left, Point right)
        {
            return left == right;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshUser(object user)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
        }
        /// <summary>
        /// Coordinate overload of MoveUserTo. The flag is forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveUserTo(object user, int x, int y, bool flag)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y, flag);
        }
        /// <summary>
        /// Exact negation of StringEquals, with the same casts and null handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }
        /// <summary>
        /// Same static call that OnUserStep makes inline in the exercise-machine case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGameService(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).NAAOFFMLHMGBIILFEEKOJBJOMJDKOLALFALD();
        }
        /// <summary>
        /// Only a string array is accepted. It is handed to IGCPGGPKHHKEEHCIOBIFDAEIMJLACLLLBEHP,
        /// and its result is returned as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ProcessStrings(object values)
        {
            return IGCPGGPKHHKEEHCIOBIFDAEIMJLACLLLBEHP((string[])values);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserData(object user)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)user).MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE();
        }
        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatStrings(null, "a") returns "a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object left, object right)
        {
            return string.Concat((string)left, (string)right);
        }
    }
}
