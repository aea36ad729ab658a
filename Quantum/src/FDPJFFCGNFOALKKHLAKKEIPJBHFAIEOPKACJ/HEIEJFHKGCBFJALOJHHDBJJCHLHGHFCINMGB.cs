/*
 * Handles clicks on a two-person box item whose extra data holds a state and a color-derived
 * value. The user whose id is in AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ (the owner) and another user
 * whose KeyColor matches must both click before the box opens. The interaction method reads the
 * state from extra data and records the clicking owner in the GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL
 * slot or a key holder in the MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO slot, then calls OpenBox.
 * OpenBox waits, marks the box Unlocking, or marks it Opened and removes the box and key. Failed
 * checks go to SendBoxError, and HBDJNKMOJMBFDOLIBLKNOFPEINJPEPLMPPFL clears both slots and
 * rewrites extra data from the owner's box color, saving it only when it changes.
 */
using System;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    internal partial class HEIEJFHKGCBFJALOJHHDBJJCHLHGHFCINMGB : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Delegates straight to HBDJNKMOJMBFDOLIBLKNOFPEINJPEPLMPPFL, so its only effect is to
        /// zero both pending user slots and resync the item's extra data from the owner's box
        /// color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            HBDJNKMOJMBFDOLIBLKNOFPEINJPEPLMPPFL(m);
        }
        /// <summary>
        /// Same body as the method above: the item is reset and resynced through
        /// HBDJNKMOJMBFDOLIBLKNOFPEINJPEPLMPPFL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            HBDJNKMOJMBFDOLIBLKNOFPEINJPEPLMPPFL(m);
        }
        /// <summary>
        /// Runs one click on the box: guard checks, then a walk-to if out of reach, then slot
        /// checks, then a branch on the state parsed from extra data. Each path either ends
        /// silently, sends an error through SendBoxError, or records the clicker in a slot and
        /// calls OpenBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP x;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI y;
            // A missing session, user or item ends the click with no message.
            if (e == null || e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || m == null)
            {
                return;
            }
            if (IsClientBlocked(e))
            {
                return;
            }
            // The room comes from the clicking user, so a user outside any room stops here.
            x = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetUserRoom(GetUser(e));
            if (x == null)
            {
                return;
            }
            // Finds the clicker's avatar in that room by user id; null means the user is not in
            // the room's user list.
            y = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUser((object)x.GetRoomUserManager(), GetUserId(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            if (y == null)
            {
                return;
            }
            // The static check compares the avatar's two coordinates with the item's two
            // coordinates. When it fails, the avatar is sent toward the item and the click ends,
            // so the user must click again once there.
            if (!FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(y.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, y.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, m.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), m.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
            {
                ApproachItem(y, m);
                return;
            }
            // The owner slot is already filled and the owner clicks again, so the click is ignored
            // and OpenBox does not run a second time for the owner.
            if (m.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL > 0 && m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == GetUserId(GetUser(e)))
            {
                return;
            }
            // Once the key slot is taken, every non-owner is ignored, including the recorded user,
            // while the owner can still fill the owner slot. Example: key slot 12, owner 5,
            // clicker 9 gives 12 > 0 and 5 != 9, so it returns.
            if (m.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO > 0 && m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ != GetUserId(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }
            // Turns the avatar to face the item, using the direction from the avatar's position to
            // the item's position.
            y.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(CalculateRotation(y.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), m.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()), false, true);
            try
            {
                // The state is parsed from extra data. Anything thrown here or inside OpenBox is
                // handled by the catch below.
                KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD q = KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.BDDHKMEADJHGHPOPPOLIJDBFHJDLAIBGNOLK(m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                switch (q)
                {
                    case KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Inactive:
                        // The bool tells SendBoxError whether the clicker is the owner, which
                        // picks the owner or guest text.
                        SendBoxError(m, e, "inactive", m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == GetUserId(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                        break;
                    case KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Active:
                    case KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Unlocking:
                        // This game-wide check on the session runs before the owner and key tests,
                        // so when it returns true the active_clone path is taken whatever the
                        // clicker's role.
                        if (((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().DOCOPPPENGGAJALLPDPNGJKNKDGCDJOONDPA(e))
                        {
                            SendBoxError(m, e, "active_clone", m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                        }
                        else if (m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == GetUserId(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
                        {
                            // The owner fills the owner slot. OpenBox then checks whether a key
                            // holder is already recorded and present.
                            m.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
                            OpenBox(m, x, e);
                        }
                        else if (LacksKey(GetUserComponent(GetUser(e))))
                        {
                            // Reached when the clicker is not the owner and LacksKey reports the
                            // key missing; no_key text is shown on the right side.
                            SendBoxError(m, e, "no_key", m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(e)).GetId());
                        }
                        else if ((string)ConvertExtraData(m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO) != ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)GetUserComponent(GetUser(e))).KeyColor)
                        {
                            // Reached when the clicker's KeyColor differs from the string
                            // ConvertExtraData derives from the box's extra data, using ordinal
                            // string inequality.
                            SendBoxError(m, e, "wrong_key", m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == GetUserId(GetUser(e)));
                        }
                        else
                        {
                            // A matching key fills the key slot with this user's id. OpenBox opens
                            // the box only if the owner slot also names a user in the room, and
                            // otherwise sets Unlocking.
                            m.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(e)).GetId();
                            OpenBox(m, x, e);
                        }
                        break;
                    case KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Opened:
                        // An opened box cannot be reopened; owner and guest get different texts.
                        SendBoxError(m, e, "already_opened", m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == GetUserId(GetUser(e)));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the full exception text and reported as the
                // unexpected error. This includes the ArgumentNullException that OpenBox throws
                // when a participant has no session, and reporting the error also frees the
                // clicker's slot.
                AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO((string)Concat("Error opening mysterybox: ", ex.ToString()));
                SendBoxError(m, e, "error", m.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ == GetUserId(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            }
        }
        /// <summary>
        /// Empty body: calling it with an item changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
        }
        /// <summary>
        /// Finishes a click that filled a slot; the arguments are item, room and clicking session.
        /// Both slots are resolved to avatars, and a slot whose user has left is zeroed. With no
        /// key holder it stops after notifying the clicker, and with a key holder but no owner it
        /// sets Unlocking. With both present it opens the box and uses up the box and the key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenBox(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN o)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI s, x;
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN y, z;
            // Both slot ids are looked up in the room; an id of 0 or of a user who has left gives
            // null.
            s = m.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
            x = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUser(GetRoomUsers(m), e.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO);
            // Zeroing a stale slot lets another user take it on a later click.
            if (s == null)
            {
                e.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
            }
            if (x == null)
            {
                e.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
            }
            // Both messages reach the clicking session before any slot check below, so the clicker
            // gets them even when nothing opens. The first message carries the ConvertExtraData
            // value twice.
            o.SendMessage(new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.HLGBOEPAIGLMHPICAEPDIGFEOPCMBHFHOILE((string)ConvertExtraData(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO), (string)ConvertExtraData(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO)));
            SendPacket(o, new BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM.EFKBICAIIPKFLGFPIGLCNGKDDAILKADFBLOL());
            // No key holder yet, so the box state stays unchanged while waiting.
            if (x == null)
            {
                return;
            }
            // A key holder is present but no owner avatar, so the box moves to Unlocking, the item
            // update goes out with flags false and true, and the key holder waits.
            if (s == null)
            {
                e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (string)SetBoxState(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Unlocking);
                e.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                return;
            }
            y = s.GetClient();
            z = x.GetClient();
            // Both avatars exist but one has no session. The throw is caught by the interaction's
            // catch, which sends the unexpected error.
            if (y == null || z == null)
            {
                throw new ArgumentNullException("Session null");
            }
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).NAAOFFMLHMGBIILFEEKOJBJOMJDKOLALFALD().EBJJPIAHILIAMEHEHJMGNHCDAMOJEMNPOCCE(s, m, e, false, true, false, true);
            // The box is set to Opened and both slots are zeroed before the inventories change, so
            // any later click lands in the already_opened branch.
            e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DLBCBNKOCDAAPLLIBHPNNAAAAIOGABNIADAI(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Opened);
            e.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, true);
            e.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
            e.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
            ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)GetUserComponent(y.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).ClearBox(true);
            RefreshComponent(GetUserComponent(y.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            UpdateComponent(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(y)).FGHHDJGBIFMOPHGCHLAPNCJAAFGLPPDKNLGM());
            ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)GetUserComponent(z.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).ClearKey(true);
            z.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FGHHDJGBIFMOPHGCHLAPNCJAAFGLPPDKNLGM().SendKeys();
            ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)GetUserComponent(GetUser(z))).Save();
            ((ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD)GetAchievements(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(y, "ACH_MysteryBoxOpener", 1, false);
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(z, "ACH_MysteryBoxUsedKeys", 1, false);
        }
        /// <summary>
        /// Reports a failed click to the session. It first frees the clicker's slot, then either
        /// applies moderation (active_clone) or sends a notification with a message key and a side.
        /// The bool picks owner or guest text only for inactive and already_opened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SendBoxError(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN m, string o, bool s)
        {
            DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH x;
            string y;
            // Default side; only wrong_key and no_key move the notification to the right side.
            string z = "infobox_left";
            // At most one slot is freed, owner slot first; a user in neither slot leaves both
            // unchanged.
            if (e.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL == m.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
            {
                e.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
            }
            else if (e.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO == GetUserId(m.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                e.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
            }
            if (StringEquals(o, "active_clone"))
            {
                // active_clone sends no notification. It sets the session's field to 999, calls
                // the moderation object with the user and the fixed reason text, and returns.
                m.GIOKAOJOFJGKCPDFAEPHFENAOGAMACJIKGHM = 999;
                ApplyModeration(GetModeration(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()), GetUser(m), (object)" MYSTERYBOX FARMING");
                return;
            }
            // Codes are compared by value. wrong_key and no_key share the right side.
            if (o == "wrong_key")
            {
                y = "${notification.mysterybox.error.wrong_key.message}";
                z = "infobox_right";
            }
            else if (StringEquals(o, "no_key"))
            {
                y = "${notification.mysterybox.error.no_key.message}";
                z = "infobox_right";
            }
            else if (o == "inactive")
            {
                // s true gives the owner variant.
                y = (s ? "${notification.mysterybox.error.inactive.owner.message}" : "${notification.mysterybox.error.inactive.guest.message}");
            }
            else if (o == "already_opened")
            {
                y = (s ? "${notification.mysterybox.error.already_opened.owner.message}" : "${notification.mysterybox.error.already_opened.guest.message}");
            }
            else
            {
                // Any other code gets the unexpected text, including error from the catch.
                y = "${notification.mysterybox.error.unexpected.message}";
            }
            // Empty first argument, the chosen message key and side, a fixed button label and an
            // event string.
            x = new LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM("", y, z, "Cerrar", "event:noevent");
            SendPacket(m, x);
        }
        /// <summary>
        /// Zeroes both slots and recomputes extra data from the box color on the component of the
        /// user whose id is in AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ. The database row is written
        /// only when the value changes. If that user has no session or component, only the slots
        /// are cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void HBDJNKMOJMBFDOLIBLKNOFPEINJPEPLMPPFL(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI o;
            string da;
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN m;
            // The slots are cleared first, so they end up zero even when a later check returns
            // early.
            e.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
            e.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
            // The session is looked up by the stored user id. A user without a live session leaves
            // extra data unchanged.
            m = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(e.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ);
            if (m == null || GetUser(m) == null)
            {
                return;
            }
            o = m.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FGHHDJGBIFMOPHGCHLAPNCJAAFGLPPDKNLGM();
            if (o == null)
            {
                return;
            }
            // The old value is kept so the write below can be skipped when nothing changes.
            da = e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
            // No color gives "0". Otherwise the value is the color's index in the static table
            // times three plus one: index 0 gives "1", and index 2 gives 2*3+1, which is "7".
            if (IsNullOrEmpty(o.BoxColor))
            {
                e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
            }
            else
            {
                e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = (Array.IndexOf<string>(KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF, o.BoxColor) * 3 + 1).ToString();
            }
            // Equal strings mean no item update and no database write.
            if (!StringDiffers(da, e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO))
            {
                return;
            }
            // The item update goes out before the database write, with flags false and true.
            UpdateItem(e, false, true);
            // The query object is disposed when the block ends.
            using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK q = (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor(GetDatabase()))
            {
                // The query takes the item id and the new extra data as parameters; LIMIT 1 caps
                // the update at one row.
                SetQuery(q, "UPDATE `items` SET `extra_data` = @edata WHERE `id` = @id LIMIT 1");
                AddParameter(q, "id", e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                q.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("edata", e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                RunQuery(q);
            }
        }
        /// <summary>
        /// Runs InitializeRuntime first, then passes the new instance to eds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HEIEJFHKGCBFJALOJHHDBJJCHLHGHFCINMGB()
        {
            InitializeRuntime();
            eds((object)this);
        }
        /// <summary>
        /// The per-instance hook the constructor calls; the interactor needs nothing from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void eds(object instance)
        {
        }
        /// <summary>
        /// Casts the argument to the session type and returns that session's flag; any other type
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsClientBlocked(object e)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).OHEDLICGNLIKAAGKBHFECFPNLGKGNJHOGGOJ();
        }
        /// <summary>
        /// Returns the user of a session. Like the other casting helpers here, it throws
        /// NullReferenceException on null and InvalidCastException on a wrong type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUser(object e)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserRoom(object e)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetUserId(object e)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
        }
        /// <summary>
        /// The first argument must be the room user manager, and the int is the user id looked up
        /// in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUser(object e, int m)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m);
        }
        /// <summary>
        /// Sends the avatar toward the item; the interaction calls it when the reach check fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApproachItem(object e, object m)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).BAMMHJHMIHDJJIABHBDGKFHILFLJFFGIDBFD((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
        }
        /// <summary>
        /// Direction from the first point toward the second, as computed by the pathfinding
        /// Rotation class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CalculateRotation(System.Drawing.Point e, System.Drawing.Point m)
        {
            return Quantum.Pathfinding.Rotation.Calculate(e, m);
        }
        /// <summary>
        /// Static game instance; callers cast it to the game type they need.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserComponent(object e)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).FGHHDJGBIFMOPHGCHLAPNCJAAFGLPPDKNLGM();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LacksKey(object e)
        {
            return ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)e).IsKeyMissing();
        }
        /// <summary>
        /// Wraps the static conversion of an extra data string. Its result is used as a string by
        /// OpenBox's message and by the key color check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertExtraData(object e)
        {
            return KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.IGLDOFPGCBEHKPGAPPCELNNKHPNGOJLKHMIN((string)e);
        }
        /// <summary>
        /// string.Concat treats a null part as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object e, object m)
        {
            return string.Concat((string)e, (string)m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUsers(object e)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
        }
        /// <summary>
        /// The message argument must be the outgoing packet type, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendPacket(object e, object m)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)m);
        }
        /// <summary>
        /// Returns the string the static helper builds from extra data and a state; OpenBox stores
        /// it back as the item's extra data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SetBoxState(object e, KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD m)
        {
            return KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND.GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DLBCBNKOCDAAPLLIBHPNNAAAAIOGABNIADAI((string)e, m);
        }
        /// <summary>
        /// Calls SendKeys on the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshComponent(object e)
        {
            ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)e).SendKeys();
        }
        /// <summary>
        /// Calls Save on the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateComponent(object e)
        {
            ((FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI)e).Save();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAchievements(object e)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI();
        }
        /// <summary>
        /// Uses operator ==, so the comparison is ordinal and two nulls count as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object m)
        {
            return (string)e == (string)m;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModeration(object e)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyModeration(object e, object m, object o)
        {
            ((IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN)e).HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)m, (string)o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object e)
        {
            return string.IsNullOrEmpty((string)e);
        }
        /// <summary>
        /// Inverse of StringEquals, with the same null rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringDiffers(object e, object m)
        {
            return (string)e != (string)m;
        }
        /// <summary>
        /// Forwards both flags to the item's update method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateItem(object e, bool m, bool o)
        {
            ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(m, o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabase()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();
        }
        /// <summary>
        /// Returns a query object from the database manager; the caller's using block disposes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQueryReactor(object e)
        {
            return ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)e).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetQuery(object e, object m)
        {
            ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)m);
        }
        /// <summary>
        /// Binds a named value on the query object. The name is passed as given, without an @
        /// prefix.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddParameter(object e, object m, object o)
        {
            ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP((string)m, o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunQuery(object e)
        {
            ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)e).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
        }
        /// <summary>
        /// Static call made on each construction, before eds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
