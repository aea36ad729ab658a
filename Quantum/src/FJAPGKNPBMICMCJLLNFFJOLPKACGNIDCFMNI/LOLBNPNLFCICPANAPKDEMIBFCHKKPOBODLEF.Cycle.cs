using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        #region Methods

        /// <summary>
        /// Runs one cycle step for this item. NoInlining keeps the JIT from inlining the method
        /// into its callers. Nothing is returned: every effect lands in this item's fields, in
        /// users, in a linked item or in room calls. A call that finds the countdown still above
        /// zero after the decrement does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PLOHHPILIGCFOILICBJEBOLLLILIMCNFEDOF()
        {
            try
            {
                // The decrement runs on every call, even when the countdown is already zero or
                // negative. Example: a branch that leaves the countdown at 2 makes the next call
                // idle (2 to 1), and the call after that acts (1 to 0). A branch that leaves 1
                // acts on every call.
                this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO--;
                if (this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO <= 0)
                {
                    // Called with false on every expiry, before the countdown is cleared and
                    // before any branch runs, whatever the interaction type.
                    this.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(false);
                    // The countdown is clamped back to 0 so repeated idle expiries can't drive it
                    // further negative. Because this reset comes before the switch, a branch that
                    // sets the countdown to 1 or 2 below is not overwritten.
                    this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
                    // Scratch user references shared by several cases. The cases that use them
                    // assign them again before reading, so no value carries over between cases
                    // within one call.
                    FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI Target = null, Itm = null;
                    // The type is read once for the switch. The CHAMPING_GOLD and CHAMPING_RESPAWN
                    // cases call HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() again for the subtype flag
                    // and the respawn list.
                    FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interactionType = this.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
                    // A type with no case here does nothing beyond the reset above, so its
                    // countdown stays at 0 until something else changes it.
                    switch (interactionType)
                    {
                        // The three timer types share one rule. Only state "1" is checked. While
                        // the room exists and GetMapItemAt finds something at the item's own
                        // coordinates, the item calls ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2,
                        // false). Otherwise it drops to "0". Any other state is left alone.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROULETTE_timer:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DICE_OFF_COUNTDOWN:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.slot_machine_timer:
                        {
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1")
                            {
                                // The || short-circuits, so GetRoomUserManager is not reached on a
                                // null room. A null room and an empty tile are treated the same
                                // way.
                                if (this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null || GetMapItemAt((object)this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager(), this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) == null)
                                {
                                    // The state is assigned before
                                    // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP runs, so that call
                                    // finds "0" already in the field.
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                }
                                else
                                {
                                    // The state stays "1" and only
                                    // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ is called.
                                    this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, false);
                                }
                            }
                            break;
                        }
                        // While something is found at the item's tile, each expiry adds one to
                        // BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ and calls
                        // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false). When the tile is empty,
                        // nothing changes and the countdown stays at 0. Unlike the timer case,
                        // this case does not test the room for null before using it.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.PresentPickup:
                        {
                            if (GetMapItemAt((object)this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager(), this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) != null)
                            {
                                this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                                this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false);
                            }
                            break;
                        }
                        // Acts only in state "1". Every tile from
                        // FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP() must pass the game map's
                        // AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK check. The first tile that fails,
                        // or a null room, resets the state to "0". If the tile list is empty, the
                        // loop does nothing and the item goes straight to
                        // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false).
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROULETTE_BALOON_EXTRA:
                        {
                            if (!StringEquals((object)this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"1"))
                            {
                                break;
                            }
                            foreach (Point tile in this.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP())
                            {
                                if (this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null || !this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap().AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(tile.X, tile.Y))
                                {
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                    // Return leaves the whole method rather than just the loop.
                                    // Since nothing follows the switch inside the try, the effect
                                    // matches a break.
                                    return;
                                }
                            }
                            this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false);
                            break;
                        }
                        // BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ counts expiries and is not reset
                        // here. Starting from 0, expiries 1 through 10 call
                        // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false). The 11th pushes the
                        // counter to 11, which is above 10, so NotifyItem is called with this item
                        // instead.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.TIMED_REMOVAL:
                        {
                            this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                            if (this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ > 10)
                            {
                                NotifyItem(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), this);
                            }
                            else
                            {
                                this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false);
                            }
                            break;
                        }
                        // Looks up whoever LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB returns for the
                        // item's coordinates and passes them to InvokeUserAction. Nothing
                        // reschedules the item here, so it acts once per expiry.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.USER_ON_TILE:
                        {
                            if (this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null)
                            {
                                break;
                            }
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI tileUser = this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
                            if (tileUser != null)
                            {
                                InvokeUserAction(tileUser);
                            }
                            break;
                        }
                        // The room is read once into a local and null-checked, then its
                        // PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO() result is passed to NotifyItem
                        // with this item. No state or counter changes.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.INSTANT_REMOVAL:
                        {
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
                            if (room == null)
                            {
                                break;
                            }
                            NotifyItem(room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), this);
                            break;
                        }
                        // Both spawner types act alike. A spawn happens only when NextValue(0, 3)
                        // returns 2. MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(this) then runs whether
                        // or not a spawn happened.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ITEM_SPAWNER:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ITEM_SPAWNER_2:
                        {
                            if (NextValue(0, 3) == 2)
                            {
                                // The index comes from NextInclusive(0, Count - 1) over
                                // JEJLJHKODFFNIGMAFMNFADKLALHLLKKFBJGP(), which is called twice:
                                // once for the count and once for the indexing. Example: a list of
                                // 4 points gives NextInclusive(0, 3).
                                Point spawnPoint = this.JEJLJHKODFFNIGMAFMNFADKLALHLLKKFBJGP()[Quantum.Core.Util.RandomUtil.NextInclusive(0, this.JEJLJHKODFFNIGMAFMNFADKLALHLLKKFBJGP().Count - 1)];
                                // The spawn point's X and Y are passed along with the fixed
                                // arguments shown. This item's own position is not used.
                                this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().PANIPHDOBMKAOPHKBNFFHNJPJIBANMMPGCKG(1100002224, spawnPoint.X, spawnPoint.Y, 0, true, true, "1");
                            }
                            // The call on this item is unconditional within the case, so it
                            // follows both a spawn and a skipped spawn.
                            this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(this);
                            break;
                        }
                        // Works like TIMED_REMOVAL with a shorter limit. From a counter of 0, the
                        // first two expiries call ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false).
                        // The third brings the counter to 3, which is above 2, and calls
                        // MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(this).
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DELAYED_REMOVAL:
                        {
                            this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                            if (this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ > 2)
                            {
                                this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(this);
                            }
                            else
                            {
                                this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false);
                            }
                            break;
                        }
                        // A pending id in MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO is resolved with
                        // LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP, and the user found is moved to the
                        // EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME() point. The id is cleared whether
                        // or not a user was found, so a stale id is used only once. The
                        // CHAMPING_GOLD branch fills this field on a linked item.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.TELEPORT_EXIT:
                        {
                            if (this.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO > 0)
                            {
                                Itm = this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(this.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO);
                                if (Itm != null)
                                {
                                    MoveUserTo((object)Itm, this.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
                                }
                                this.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
                            }
                            // State "2" is kept with ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2,
                            // false) while GetMapItemAt finds something at the item's coordinates
                            // on the game map. Otherwise it drops to "0".
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "2")
                            {
                                if (GetMapItemAt(GetGameMap(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()), this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) == null)
                                {
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                }
                                else
                                {
                                    this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, false);
                                }
                            }
                            break;
                        }
                        // Both types act alike except for the last argument at the
                        // PNOEGGGNAOIMMEJOFPMFACBCEKPIPPOCPEJM call. The pending id
                        // GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL takes precedence over
                        // MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO. A user standing on the
                        // AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() point is sent on, and a user on
                        // the EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME() point is walked onto
                        // AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(). Any other position drops the
                        // user. The outcome flags then pick state "2", "1" or "0".
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CHAMPING_GOLD:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CHAMPING_GOLD_2:
                        {
                            Target = null;
                            Itm = null;
                            // The flags decide the state written after the branches. Only the
                            // JFDLLIAAHODEJALECIJILOHOKMCKGKMDLALI-true path sets reset, and
                            // invoke is set only on the other paths, so in the shown code the two
                            // are never both true.
                            bool invoke = false;
                            bool reset = false;
                            // The MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO branch is reached only when
                            // this id is 0 or negative, not as a fallback after a failed lookup.
                            if (this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL > 0)
                            {
                                Target = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetMapEntry((object)this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager(), this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
                                if (Target != null)
                                {
                                    // Compared with ==, while the second position test uses
                                    // PointsEqual. Before the link check runs,
                                    // BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN is set to false here.
                                    // The EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME() path sets it to
                                    // true.
                                    if (GetUserPosition(Target) == this.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                                    {
                                        Target.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN = false;
                                        // When JFDLLIAAHODEJALECIJILOHOKMCKGKMDLALI returns true,
                                        // the user goes through the link. When it returns false,
                                        // the else branch below drops the user with an invoke.
                                        if (LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG.JFDLLIAAHODEJALECIJILOHOKMCKGKMDLALI(this, this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()))
                                        {
                                            reset = true;
                                            int linkedId = LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG.ADLBOCFBLGGJGLBIEFGAJHGGFJBNADLKIHGE(this, this.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK);
                                            // The last argument is true only for CHAMPING_GOLD_2,
                                            // which is the only difference between the two types
                                            // in this case. linkedId comes from
                                            // ADLBOCFBLGGJGLBIEFGAJHGGFJBNADLKIHGE with
                                            // LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK, and roomId
                                            // comes from that id.
                                            int roomId = LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG.PNOEGGGNAOIMMEJOFPMFACBCEKPIPPOCPEJM(linkedId, this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD(), this.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CHAMPING_GOLD_2);
                                            // A roomId equal to
                                            // LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK keeps the
                                            // transfer inside this room, with linkedId looked up
                                            // there. Any other value goes to the cross-room path
                                            // below.
                                            if (roomId == this.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK)
                                            {
                                                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF linkedItem = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetRoomEntry(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), linkedId);
                                                // When the linked id does not resolve to an item in
                                                // this room, the user is dropped through
                                                // IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON, and reset
                                                // still yields state "2".
                                                if (linkedItem == null)
                                                {
                                                    Target.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                                                }
                                                else
                                                {
                                                    // The linked item is prepared before the user is
                                                    // moved. The user's map move, position, rotation and
                                                    // the linked state "2" are all applied before the id
                                                    // changes hands.
                                                    SetItemValue((object)linkedItem, 2, true);
                                                    UpdateUserMove((object)this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap(), this.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), GetItemPosition(linkedItem), (object)Target);
                                                    Target.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(linkedItem.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), GetItemNumber(linkedItem), linkedItem.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF());
                                                    Target.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(linkedItem.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, false, true);
                                                    linkedItem.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "2";
                                                    UpdateItemState((object)linkedItem, false, true);
                                                    // The user id moves from this item to the linked
                                                    // item's MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO and is
                                                    // cleared here. The linked item's next run of this
                                                    // method, if it is a CHAMPING_GOLD or TELEPORT_EXIT
                                                    // type, then finds the user through its
                                                    // MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO > 0 branch.
                                                    linkedItem.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL;
                                                    this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                                                }
                                            }
                                            else if (!CheckUser(Target) && Target != null && GetUserClient(Target) != null && Target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
                                            {
                                                ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetClientAccount(Target.GetClient())).IHDNNNNPIECEPIMCIAOAPCIJBEEMINHFAAPE(true);
                                                // A user with a valid session leaves for another
                                                // room. This path requires the user not to be
                                                // excluded by CheckUser and to have a session and a
                                                // client. The pending id is cleared so the handoff
                                                // fires only once.
                                                SetUserData(GetClientAccount(Target.GetClient()), roomId);
                                                // IHDNNNNPIECEPIMCIAOAPCIJBEEMINHFAAPE(true) has
                                                // already run. roomId is stored on the account
                                                // through SetUserData, and linkedId is stored on the
                                                // client's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()
                                                // object. MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD is
                                                // called last, with roomId and an empty string.
                                                SetUserExtra(((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetUserClient(Target)).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), linkedId);
                                                ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetClientAccount(Target.GetClient())).MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(roomId, "");
                                                this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                                                reset = true;
                                            }
                                        }
                                        else
                                        {
                                            // The link check failed, so the user is sent to their
                                            // own NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE() value and
                                            // dropped, and the pending id is cleared. The invoke
                                            // flag then drives the state to "1".
                                            invoke = true;
                                            Target.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(Target.NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE());
                                            Target.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                                            this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                                        }
                                    }
                                    else if (PointsEqual(GetUserPosition(Target), this.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME()))
                                    {
                                        // A user on the EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME()
                                        // point is walked onto
                                        // AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(). The pending id
                                        // is kept, so a later expiry finds the user there and
                                        // takes the first branch.
                                        Target.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN = true;
                                        invoke = true;
                                        // RefreshUser runs only when
                                        // FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK is set and
                                        // GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA or
                                        // IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD differs from the
                                        // item's own coordinates.
                                        if (Target.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
                                        {
                                            if (Target.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA != this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() || Target.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD != this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA())
                                            {
                                                RefreshUser(Target);
                                            }
                                        }
                                        Target.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
                                        Target.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN = true;
                                        MoveUserTo((object)Target, this.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN().X, this.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN().Y, true);
                                    }
                                    else
                                    {
                                        // The user stands on neither point, so the pending id is
                                        // dropped and IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON is
                                        // called on them. Neither flag is set, so the state moves
                                        // to "0".
                                        this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                                        Target.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                                    }
                                }
                                else
                                {
                                    // The id no longer resolves to a user, so it is cleared to
                                    // stop the lookup on later expiries.
                                    this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                                }
                            }
                            else if (this.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO > 0)
                            {
                                // Resolves the id a linked item handed over. A found user is
                                // invoked and sent to the EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME()
                                // point. The id is cleared either way.
                                Itm = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetMapEntry((object)this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager(), this.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO);
                                if (Itm != null)
                                {
                                    invoke = true;
                                    Itm.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                                    Itm.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(this.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
                                }
                                this.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
                            }
                            // Each of the three state branches writes the state and calls
                            // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP only when the state actually
                            // changes. Repeated expiries with the same outcome therefore leave the
                            // state untouched.
                            if (reset)
                            {
                                // For strings, C# != compares values, not references, so this
                                // matches the StringNotEquals test used for "1".
                                if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "2")
                                {
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "2";
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                }
                            }
                            else if (invoke)
                            {
                                // The state changes to "1" only when StringNotEquals reports the current state
                                // differs. This avoids a redundant broadcast.
                                if (StringNotEquals(this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "1"))
                                {
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                }
                            }
                            else if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "0")
                            {
                                // Reached when nothing happened this expiry: no pending ids, or a
                                // user dropped without an invoke.
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                                this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            }
                            // Runs after every outcome of this case, so the item is kept going
                            // even when nothing happened.
                            this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, false);
                            break;
                        }
                        // Looks the user up on the game map by
                        // AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ and skips both a missing user and a
                        // user without a client. AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ is never
                        // cleared here.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.AVATAR_WALL_STAFF_HOLDER:
                        {
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI abotr = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetMapEntry(GetGameMap(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()), this.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ);
                            // When the user and client are present,
                            // EBJJPIAHILIAMEHEHJMGNHCDAMOJEMNPOCCE is called on the service from
                            // GetGameService(GetGame()) with the user, room and this item, and all
                            // four flags are false.
                            if (abotr == null || abotr.GetClient() == null)
                            {
                                break;
                            }
                            ((DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL)GetGameService(GetGame())).EBJJPIAHILIAMEHEHJMGNHCDAMOJEMNPOCCE(abotr, this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD(), this, false, false, false, false);
                            break;
                        }
                        // Uses the same EBJJPIAHILIAMEHEHJMGNHCDAMOJEMNPOCCE call as the wall
                        // staff holder but with the first flag true. The user comes from
                        // GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL through
                        // AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH, and the service is reached through
                        // the static chain. A missing user or client clears the id.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.AVATAR_WALL_SHOWUP:
                        {
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI otry = this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
                            if (otry != null && GetUserClient(otry) != null)
                            {
                                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().NAAOFFMLHMGBIILFEEKOJBJOMJDKOLALFALD().EBJJPIAHILIAMEHEHJMGNHCDAMOJEMNPOCCE(otry, this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD(), this, true, false, false, false);
                            }
                            else
                            {
                                this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                            }
                            break;
                        }
                        // The user is looked up only for a positive
                        // GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL. An id of 0 or below leaves Target
                        // null and goes straight to the reset below.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.USER_LOCK:
                        {
                            Target = null;
                            if (this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL > 0)
                            {
                                Target = this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
                            }
                            if (Target != null)
                            {
                                // InvokeUserAction runs before the position test, so that test
                                // reads the user's coordinates as they are after the call.
                                InvokeUserAction(Target);
                            }
                            // The lock holds only while the user's
                            // NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK and
                            // JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ both equal the item's
                            // coordinates.
                            if (Target != null && Target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() && Target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA())
                            {
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                                Target.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(this.SquareBehind());
                                // The only call in this method that passes true as the second
                                // argument to ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ.
                                this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
                                this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                break;
                            }
                            // A missing user or one off the tile releases the lock. State and id
                            // are both cleared before the call.
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Acts only in state "1" with a room present. It uses the GetMapItemAt
                        // result at the item's coordinates, cast to the user type.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.USER_EFFECT_TILE:
                        {
                            if (!StringEquals((object)this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"1") || this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() == null)
                            {
                                break;
                            }
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI nubi = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetMapItemAt(GetGameMap(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()), this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
                            // The user is sent to the EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME() point
                            // only when FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK is false. A user with
                            // the flag set, or no user, turns the item back to "0".
                            if (nubi != null && !nubi.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
                            {
                                nubi.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(this.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
                                this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, false);
                                break;
                            }
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // The state becomes the decimal string of NextLocked(0, 7).
                        // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP is called without arguments here,
                        // unlike the (false, true) form used by most cases. Nothing reschedules
                        // the item.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BANNER_MYSTERYTROPHY:
                        {
                            int randomNumber = Quantum.Core.Util.RandomUtil.NextLocked(0, 7);
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = randomNumber.ToString();
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
                            break;
                        }
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BOTTLE_FLIP_STATE:
                        {
                            // The six faces are rebuilt on each expiry and passed as a whole to
                            // ProcessStrings.
                            string[] cards = new string[6] { "1", "2", "3", "4", "5", "6" };
                            // A roll happens only on state "-1". The state is set to the first
                            // element ProcessStrings returns for the six faces "1".."6". Any other state is
                            // only rebroadcast.
                            if (StringEquals((object)this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"-1"))
                            {
                                // The result is cast to object[] and its first element to string.
                                // Any other result shape throws InvalidCastException, which ends
                                // in the catch with the state unchanged.
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)((object[])ProcessStrings(cards))[0];
                            }
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Rolls exactly like BOTTLE_FLIP_STATE. It then adds
                        // NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN() to the user's running total in
                        // PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF and compares the sum with 21.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DICE_OFF_ACTIVATE:
                        {
                            string[] dice = new string[6] { "1", "2", "3", "4", "5", "6" };
                            if (StringEquals((object)this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"-1"))
                            {
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)((object[])ProcessStrings(dice))[0];
                            }
                            Target = null;
                            // The state goes out before the user lookup, so a missing or unset
                            // user still gets the roll sent.
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            // The user comes from the game map through
                            // AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH. Without a positive id the case
                            // ends after the state call.
                            if (this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL > 0)
                            {
                                Target = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetGameMap(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD())).AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
                            }
                            if (Target == null)
                            {
                                break;
                            }
                            // The roll value is read once and used for both the sum and the
                            // message. Example: total 15, value 4 gives now = 19.
                            int value = this.NDAPGGIICEPOADKMLJKDOFJLMIFDBJADHONN();
                            int now = Target.PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF + value;
                            // Over 21 and exactly 21 both send a room message and reset the total
                            // to 0. Below 21 the sum is stored. Example: 18 + 5 = 23 resets to 0,
                            // 15 + 6 = 21 resets to 0, and 15 + 4 = 19 is kept.
                            if (now > 21)
                            {
                                this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(-1, Target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " tiró los dados y vuela (<b>" + now + "</b>)", 0, 28), false);
                                Target.PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF = 0;
                            }
                            else if (now == 21)
                            {
                                this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(-1, (string)ConcatStrings(GetUserData(Target), " tiró los dados y saca <b>21</b> ¡BOOM!"), 0, 28), false);
                                Target.PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF = 0;
                            }
                            else
                            {
                                // The message is built before the assignment below, so it shows
                                // the old total and the added value. With 15 and 4, it reads 19
                                // with (15 + 4 ).
                                this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(-1, Target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " tiró los dados y lleva <b>" + now + "</b> (" + Target.PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF + " + " + value + " )", 0, 28), false);
                                Target.PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF = now;
                            }
                            break;
                        }
                        // The user is found with LookupById over the static collection, keyed by
                        // GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL. State "100" selects the first
                        // message and the ADJBJMLNPBCBEHCPCGMBOIKLOLDIEGEAIDDP call. Any other
                        // state selects the second message.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FurniGame_Slot_Machine:
                        {
                            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN slot_item = (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)LookupById(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE(), this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
                            if (slot_item != null && GetClientAccount(slot_item) != null)
                            {
                                if (StringEquals((object)this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"100"))
                                {
                                    this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(-1, "¡Has ganado 20 diamantes!", 0, 36), false);
                                    slot_item.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().ADJBJMLNPBCBEHCPCGMBOIKLOLDIEGEAIDDP(5, 40, true, "Slot Machine");
                                }
                                else
                                {
                                    this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(-1, "No ganaste nada", 0, 36), false);
                                }
                            }
                            // The reset runs whether or not a user was found. The id is set to -1,
                            // not 0, and -1 still fails every > 0 check in this method.
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = -1;
                            break;
                        }
                        // The state becomes the decimal string of NextInclusive(1, 10). As with
                        // the trophy banner, the argument-free
                        // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP() follows and nothing reschedules.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROULETTE_RANDOM:
                        {
                            int roleta = Quantum.Core.Util.RandomUtil.NextInclusive(1, 10);
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = roleta.ToString();
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
                            break;
                        }
                        // A three-way cycle. "0" rolls NextLocked(1, 4) into the state and calls
                        // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(20, false). Any rolled value turns
                        // into "-1" on the next expiry. "-1" stays as it is.
                        // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true) runs in all three
                        // cases.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BlueBox_State:
                        {
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "0")
                            {
                                int roll = Quantum.Core.Util.RandomUtil.NextLocked(1, 4);
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = roll.ToString();
                                this.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(20, false);
                            }
                            else if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "-1")
                            {
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "-1";
                            }
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Only "1" is turned back to "0". Every other state is left as it is with
                        // no call.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.TNT_CHAMPING:
                        {
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "1")
                            {
                                break;
                            }
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Only "2" steps down to "1". Every other state is left as it is with no
                        // call.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CHAMPING_DEPART:
                        {
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "2")
                            {
                                break;
                            }
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Acts only in state "1". The user is resolved from
                        // GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CHAMPING_RESPAWN:
                        {
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "1")
                            {
                                break;
                            }
                            Target = this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
                            // The id and state are cleared before the null check, so the item is
                            // released whether or not the user still exists.
                            this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            if (Target == null)
                            {
                                break;
                            }
                            // The user is dropped first. A respawn value is chosen only when the
                            // type's EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM list has entries.
                            Target.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                            // The respawn target is drawn at random from the definition's list and
                            // skipped when the list is empty. The random call gets GetListCount(list) - 1
                            // as its upper bound.
                            if (this.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM.Count > 0)
                            {
                                int rand = this.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM[Quantum.Core.Util.RandomUtil.NextInclusive(0, GetListCount(this.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM) - 1)];
                                Target.CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(rand);
                            }
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // A null or empty state stops the case without rescheduling, so the
                        // countdown stays at 0.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DICE_NBP_PICKUP:
                        {
                            if (string.IsNullOrEmpty(this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO))
                            {
                                break;
                            }
                            int value = 0;
                            try
                            {
                                // int.Parse throws on text that is not a number or that overflows
                                // int. The empty catch then leaves value at 0, which stops the
                                // case like a zero count.
                                value = int.Parse(this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                            }
                            catch
                            {
                            }
                            // BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ alternates 0 and 1, so the
                            // number drops by one every second expiry. With the countdown at 1,
                            // every call is an expiry. Example: "3" with the counter at 0 reaches
                            // "0" after six calls, and the seventh call parses 0 and stops.
                            if (value > 0)
                            {
                                if (this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ == 1)
                                {
                                    value--;
                                    this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = 0;
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = value.ToString();
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
                                }
                                else
                                {
                                    this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                                }
                                this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 1;
                                break;
                            }
                            this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
                            break;
                        }
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.STATE_REFRESH:
                        {
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // These three types count down the same way as DICE_NBP_PICKUP, with two
                        // additions. A set BMJIHPDCDFAOLIINBOKGGEHLHGKLEGALHPBH flag stops the
                        // countdown at once and is cleared. Reaching zero also calls SetRoomFlag
                        // on the room with false.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.NBP_NOT_WALKABLE:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.NBP_COUNTDOWN:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.NBP_COUNTDOWN_2:
                        {
                            if (string.IsNullOrEmpty(this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO) || this.BMJIHPDCDFAOLIINBOKGGEHLHGKLEGALHPBH)
                            {
                                this.BMJIHPDCDFAOLIINBOKGGEHLHGKLEGALHPBH = false;
                                this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
                                break;
                            }
                            int value = 0;
                            try
                            {
                                value = int.Parse(this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                            }
                            catch
                            {
                            }
                            if (value > 0)
                            {
                                if (this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ == 1)
                                {
                                    value--;
                                    this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = 0;
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = value.ToString();
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
                                }
                                else
                                {
                                    this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                                }
                                this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 1;
                                break;
                            }
                            // Reached when the number is zero, negative or unparseable. The
                            // countdown stops here and SetRoomFlag runs once.
                            this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
                            SetRoomFlag((object)this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD(), false);
                            break;
                        }
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DICE_CLOSE:
                        {
                            // The counter doubles as the wait between toggles. The die flips
                            // between "0" and "1" only when the room exists and CheckCoordinates returns false
                            // for its tile. It then waits a random 12..22 ticks by the range
                            // passed, and the value must fit a byte.
                            if (this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ <= 0)
                            {
                                // When the room is missing or CheckCoordinates returns true, the
                                // counter is not refilled. The case then retries on every call,
                                // since the countdown is still set to 1 below.
                                if (this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD() != null && !CheckCoordinates(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap(), this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    // Any state other than "1", including an empty string, becomes
                                    // "1". Only "1" becomes "0".
                                    this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1" ? "0" : "1";
                                    ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetRoomFirstComponent(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD()))?.AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN(this);
                                    this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
                                    // The counter is refilled after the toggle, so the next toggle
                                    // is at least that many calls away.
                                    this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = System.Convert.ToByte(NextValue(12, 22));
                                }
                            }
                            else
                            {
                                this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ--;
                            }
                            // Set to 1 on every path of this case, so the die is stepped on every
                            // call.
                            this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 1;
                            break;
                        }
                        // Clears the state and sets UpdateNeeded, without calling
                        // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP and without rescheduling.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.RAISINGPLATES_TODOWN:
                        {
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = string.Empty;
                            this.UpdateNeeded = true;
                            break;
                        }
                        // Runs only while IKJDOAIJLHBBPJJOGKLFIKCPIBEAKKPAHFOA equals 3. Any other
                        // value breaks before UpdateNeeded or the step counter are touched.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROTATE_WHEEL:
                        {
                            if (this.IKJDOAIJLHBBPJJOGKLFIKCPIBEAKKPAHFOA != 3)
                            {
                                break;
                            }
                            // Alternating steps: with the counter at 0, the state is cleared to ""
                            // and the counter becomes 1. On the next step the counter goes back to
                            // 0 and the state shows the slot value. Example: Slot2 gives "", then
                            // "8", then "".
                            if (this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ == 1)
                            {
                                this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = 0;
                                // Each of the four listed values maps to a fixed string. Any other
                                // NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL value leaves the state as
                                // it was.
                                switch (this.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL)
                                {
                                    case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Slot3:
                                        this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "11";
                                        break;
                                    case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Slot2:
                                        this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "8";
                                        break;
                                    case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Slot1:
                                        this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "5";
                                        break;
                                    case EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Slot4:
                                        this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "14";
                                        break;
                                }
                            }
                            else
                            {
                                this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "";
                                this.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                            }
                            this.UpdateNeeded = true;
                            // GPDOMCINFIHBKIDNIDAPAFAPEECOFJHOBODG counts steps and is not reset
                            // here. From 0, steps 1 to 7 set the countdown to 2, giving one idle
                            // call between steps, and the eighth step stops the wheel with 0.
                            this.GPDOMCINFIHBKIDNIDAPAFAPEECOFJHOBODG++;
                            if (this.GPDOMCINFIHBKIDNIDAPAFAPEECOFJHOBODG < 8)
                            {
                                this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 2;
                            }
                            else
                            {
                                this.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
                            }
                            break;
                        }
                        // A positive GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL passes this item to
                        // KIBDLNBBHHBMPJOPMJKKNHMAOAIOKHFHGHPD on the room's second component. The
                        // id is then cleared so the spin fires once.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.RANDOM_SPIN:
                        {
                            if (this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL <= 0)
                            {
                                break;
                            }
                            ((CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)GetRoomSecondComponent(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD())).KIBDLNBBHHBMPJOPMJKKNHMAOAIOKHFHGHPD(this);
                            this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                            break;
                        }
                        // All three types only turn "1" back to "0". Any other state is left as it
                        // is.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Battle_Ball:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BATTLEBALL_PRIZE:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BattleBall_Tile_State:
                        {
                            if (!StringEquals((object)this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, (object)"1"))
                            {
                                break;
                            }
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Fires only in state "1" and always ends in state "2", whether or not a
                        // user was hit.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FURNITURE_ITEM_SNOWBALL_CORNER:
                        {
                            if (this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "1")
                            {
                                break;
                            }
                            Point front = this.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
                            List<Point> targets = new List<Point>();
                            // The initial AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() value is
                            // overwritten by each rotation case. Rotations 0 and 2 start one tile
                            // out to the west or north, and 4 and 6 start two tiles out to the
                            // east or south. Each covers four tiles in a line. Example: the item
                            // at (10,5) with rotation 4 gives (12,5), (13,5), (14,5), (15,5).
                            int rot = this.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
                            switch (rot)
                            {
                                case 0:
                                    front = new Point(this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
                                    targets.Add(front);
                                    for (int e = 1; e <= 3; e++)
                                    {
                                        Point p = new Point(front.X - e, front.Y);
                                        targets.Add(p);
                                    }
                                    break;
                                case 2:
                                    front = new Point(this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1);
                                    targets.Add(front);
                                    for (int e = 1; e <= 3; e++)
                                    {
                                        Point p = new Point(front.X, front.Y - e);
                                        targets.Add(p);
                                    }
                                    break;
                                case 4:
                                    front = new Point(this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 2, this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
                                    targets.Add(front);
                                    for (int e = 1; e <= 3; e++)
                                    {
                                        Point p = new Point(front.X + e, front.Y);
                                        targets.Add(p);
                                    }
                                    break;
                                case 6:
                                    front = new Point(this.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), this.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 2);
                                    targets.Add(front);
                                    for (int e = 1; e <= 3; e++)
                                    {
                                        Point p = new Point(front.X, front.Y + e);
                                        targets.Add(p);
                                    }
                                    break;
                            }
                            // Any rotation other than 0, 2, 4 or 6 leaves the list empty, so
                            // nobody is scanned.
                            if (targets.Count > 0)
                            {
                                bool cancel = false;
                                foreach (Point point in targets)
                                {
                                    // The tiles are scanned nearest first. ToList copies the users
                                    // on each tile before the loop, so changes to a user during
                                    // the loop don't disturb the enumeration.
                                    foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user_hand in ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetRoomFirstComponent(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD())).ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL(point).ToList())
                                    {
                                        // Users flagged by FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK,
                                        // users without a session or client, and users for whom
                                        // CheckRoomSession holds are skipped, so only ordinary connected users
                                        // can be hit.
                                        if (user_hand == null || user_hand.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || GetUserClient(user_hand) == null)
                                        {
                                            continue;
                                        }
                                        if (GetClientAccount(GetUserClient(user_hand)) == null || CheckRoomSession(this.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD(), user_hand.GetClient()))
                                        {
                                            continue;
                                        }
                                        // The hit user gets GetUserValue stored in
                                        // MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM,
                                        // NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(4),
                                        // LBMBGNMKNMBJKEKOODDIHDFLGDPPJHPAAEHI = 5 and the
                                        // GKIDJFCAECEBFLNCHIIJIDLFKMMDABJCNMAO flag. The notice is
                                        // then sent to their session.
                                        user_hand.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = GetUserValue(user_hand);
                                        user_hand.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(4);
                                        user_hand.LBMBGNMKNMBJKEKOODDIHDFLGDPPJHPAAEHI = 5;
                                        user_hand.GKIDJFCAECEBFLNCHIIJIDLFKMMDABJCNMAO = true;
                                        cancel = true;
                                        SendToSession(GetUserClient(user_hand), new LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM("Expulsado de la sala", "Ups, ¡el cañon te alcanzó!", "room_kick_cannonball", "", ""));
                                        // The inner break and the cancel check together stop both
                                        // loops, so at most one user is hit per firing, and it is
                                        // the first eligible user on the nearest tile.
                                        break;
                                    }
                                    if (cancel)
                                    {
                                        break;
                                    }
                                }
                            }
                            // The state is written after the scan on every path through this case,
                            // including an empty target list.
                            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "2";
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                        // Like STATE_REFRESH, this only calls
                        // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true), with no state change
                        // and no rescheduling.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.STATE_RESET:
                        {
                            this.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through WriteMessage and swallowed, so one item's failure doesn't
                // stop the tick for the rest of the room. Work already done before the exception
                // is not rolled back.
                WriteMessage(ex.ToString());
            }
        }
        #endregion
    }
}
