/*
 * Takes users out of a room held in the field AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE and looks up
 * room users in the dictionary KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM. The two public exit methods
 * check the room and client, reset session values, notify plugins and move the user out of its
 * team lists back to the Room state. They then hand the user to
 * OCKCHIJMGBFDIOMBNAIIEJPGCNPFDPMMNBPF, which broadcasts the removal, drops the user from
 * NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG and calls LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM for the
 * per-client cleanup. KGGOPOCEALDGJJILKNFHHJPGMBEHEIHEKOFE can stop short and only flag the user.
 * Exceptions in these paths are logged and not rethrown.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System;
using System.Collections.Concurrent;
using Quantum.Communication.Packets;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        /// <summary>
        /// Removes client e from the room. Flag o sends message 4008 first, and flag m sends the
        /// EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO composer. Both are sent before any removal, so the
        /// client gets them even if the room user is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DOODHJEALMLHICOELBHDBLCNKEIJENLLNLFJ(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, bool m, bool o = false)
        {
            try
            {
                // With no room there is nothing to leave, and every later step reads this field.
                if (this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE == null)
                {
                    return;
                }
                // GetSessionData(e) is also cast and used below, so a null result has to stop the
                // method here.
                if (e == null || GetSessionData(e) == null)
                {
                    return;
                }
                if (o)
                {
                    e.SendMessage(new BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF.ILDIIMCDHCLFBIKKGKOLJIEFNKFEHJMODEKE(4008));
                }
                if (m)
                {
                    SendComposer(e, new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO());
                }
                ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(e)).NMEAJODLCBKHDIJGELBKAMCJHHKBAOIGNANN(0);
                // The room user is found through the id from
                // FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(). If it is null, only the messages and the
                // session reset above take effect.
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = this.LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                // roomId is read before the client's room value is reset, then passed to SetRoomUserValue.
                int roomId = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(e)).GetId();
                if (roomUser != null)
                {
                    // Plugins are notified only when GetTileState is false. Any exception a plugin throws
                    // is swallowed, so a faulty plugin cannot stop the exit.
                    if (!GetTileState(roomUser))
                    {
                        try
                        {
                            // If PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF() returns null, the
                            // null-conditional call skips the plugin notification.
                            this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()?.OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.PHECIHHFNJHIMIKMLAJHIPPLPIAAHFKDEIIAB, new object[]
                            {
                                GetSessionData(e)
                            });
                        }
                        catch
                        {
                        }
                    }
                    // Only users not already in the Room state leave the team lists. A user
                    // already in Room skips this block, so running the exit again does not remove
                    // it twice.
                    if (roomUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Room)
                    {
                        // The primary list comes from GetUserEntity and the secondary list from
                        // GetUserEntry, and both are cast to TeamManager.
                        EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager primaryList = (EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager)GetUserEntity(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
                        EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager secondaryList = (EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager)GetUserEntry(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
                        // If the primary list is null, the user keeps its state and its effect is
                        // not reset, even when a secondary list exists.
                        if (primaryList != null)
                        {
                            primaryList.RemoveUser(roomUser);
                            secondaryList?.RemoveUser(roomUser);
                            // The state is set to Room only after both removals.
                            roomUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Room;
                            SetEffectValue(GetUserObject(GetSessionData(e)), 0);
                        }
                    }
                    // Wired users are never passed to SetEffectSecondary. The value returned by
                    // NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF must also be non-null.
                    if (roomUser.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP != FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.Wired && e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF() != null)
                    {
                        // NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF() is called a second time here and
                        // is not cached from the check.
                        SetEffectSecondary(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF(), 0);
                    }
                    // This uses the roomId captured before the session value was reset.
                    SetRoomUserValue(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE, roomId);
                    // OCKCHIJMGBFDIOMBNAIIEJPGCNPFDPMMNBPF does the actual removal from the room's
                    // collections and the client cleanup.
                    this.OCKCHIJMGBFDIOMBNAIIEJPGCNPFDPMMNBPF(roomUser);
                    this.UpdateRoomVisitExit(GetUserValue(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown. Any steps done before the exception stay
                // done.
                AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(ex.ToString());
            }
        }

        /// <summary>
        /// Second exit path for client e. It first sends the user to the coordinates given by the
        /// map, then either removes it fully or defers the exit while
        /// DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK has entries. Flag m defaults to true and sends
        /// message 4008.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KGGOPOCEALDGJJILKNFHHJPGMBEHEIHEKOFE(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, bool m = true)
        {
            try
            {
                if (this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE == null)
                {
                    return;
                }
                // This checks FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() and not the session data,
                // unlike the other exit method.
                if (e == null || e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                {
                    return;
                }
                // The room user key comes from GetUserValue(GetSessionData(e)), not from an id
                // call.
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = this.LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetUserValue(GetSessionData(e)));
                // GKIDJFCAECEBFLNCHIIJIDLFKMMDABJCNMAO is set when an exit is deferred below, so
                // repeated calls for a user with a deferred exit return here without sending
                // anything.
                if (roomUser == null || roomUser.GKIDJFCAECEBFLNCHIIJIDLFKMMDABJCNMAO)
                {
                    return;
                }
                if (m)
                {
                    e.SendMessage(new BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF.ILDIIMCDHCLFBIKKGKOLJIEFNKFEHJMODEKE(4008));
                }
                // The tile coordinates are set from a point on the game map and a field of the map
                // data cast to KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD.
                SetTileCoordinates(roomUser, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI, ((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)GetMapData(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap())).FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL);
                // When FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK is true, ResetTile is not called. Only the
                // DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN flag is set, and the rest of the exit still
                // runs.
                if (!roomUser.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
                {
                    ResetTile(roomUser);
                }
                else
                {
                    roomUser.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN = true;
                }
                ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(e)).NMEAJODLCBKHDIJGELBKAMCJHHKBAOIGNANN(0);
                if (roomUser != null)
                {
                    if (!GetTileState(roomUser))
                    {
                        try
                        {
                            this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()?.OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.PHECIHHFNJHIMIKMLAJHIPPLPIAAHFKDEIIAB, new object[]
                            {
                                GetSessionData(e)
                            });
                        }
                        catch
                        {
                        }
                    }
                    // Same state transition as in the other exit method. The secondary list here
                    // comes straight from the room instead of through GetUserEntry.
                    if (roomUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Room)
                    {
                        EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager primaryList = (EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager)GetUserEntity(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
                        // The secondary list may be null, and the null-conditional removal below
                        // allows for that.
                        EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager secondaryList = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.EBIPFKAJEIJMLAHAFFOHADAOIMNENJACOJPN();
                        if (primaryList != null)
                        {
                            primaryList.RemoveUser(roomUser);
                            secondaryList?.RemoveUser(roomUser);
                            roomUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Room;
                            ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)GetUserObject(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                        }
                    }
                    // Wired users are skipped, as in the other exit method. Here the non-null test
                    // is on GetUserObject(GetSessionData(e)), while the call below casts
                    // GetUserObject of FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().
                    if (roomUser.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP != FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.Wired && GetUserObject(GetSessionData(e)) != null)
                    {
                        ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)GetUserObject(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).MEOMKFKMPOHKLOJINILEEAKECAONHBOGHHFB(0);
                    }
                    // The value passed here is read now, after the session value was set to 0
                    // above.
                    SetRoomUserValue(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE, GetUserValue(GetSessionData(e)));
                    // A non-empty collection defers the exit. With Count 2, the two flags change
                    // and the method returns without sending the composer or removing the user.
                    // With Count 0, the full removal below runs.
                    if (roomUser.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Count > 0)
                    {
                        roomUser.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
                        // Setting this flag makes later calls return at the early guard.
                        roomUser.GKIDJFCAECEBFLNCHIIJIDLFKMMDABJCNMAO = true;
                        return;
                    }
                    // This composer is always sent on a full exit here, while the other method
                    // sends it only when m is true.
                    e.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO());
                    this.OCKCHIJMGBFDIOMBNAIIEJPGCNPFDPMMNBPF(roomUser);
                    this.UpdateRoomVisitExit(GetUserValue(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a deferred or half-done exit keeps
                // whatever state was already written.
                AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(ex.ToString());
            }
        }

        /// <summary>
        /// Per-client cleanup for a user who has already left the room's collections. It detaches
        /// the tile model, breaks any link to another user, resets the client's session and view
        /// state, and always ends with DestroyTile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser)
        {
            // Every failure inside this method is logged through WriteMessage and not passed on to the
            // caller.
            try
            {
                if (roomUser == null)
                {
                    return;
                }
                // Player data is looked up by the room's PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO()
                // and the user's IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ. The tile leaves the model
                // only when that lookup finds an entry.
                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF playerData = (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetEntryById(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), roomUser.IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ);
                if (playerData != null)
                {
                    RemoveTileFromModel(playerData, roomUser);
                }
                // The owner is read now so the client-side steps below can be skipped when it is
                // null.
                KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetTileOwner(roomUser);
                // When the user is linked, CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA is set to 0 on
                // both sides, so neither keeps a reference to the other.
                if (roomUser.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                {
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI linkedUser = this.AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(roomUser.CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA);
                    if (linkedUser != null)
                    {
                        // The linked user's field is cleared before the test, so it is 0 on both
                        // branches.
                        linkedUser.CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA = 0;
                        // When the test passes, the linked user gets -1 through SetTileValue and is given a
                        // value built from the leaving user's two coordinates. Otherwise it is
                        // only flagged.
                        if (linkedUser.LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM())
                        {
                            SetTileValue(linkedUser, -1);
                            SetTilePoint(linkedUser, GetMapPoint(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap(), roomUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, roomUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));
                        }
                        else
                        {
                            linkedUser.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = true;
                        }
                    }
                    // This runs even when the linked user was not found.
                    roomUser.CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA = 0;
                }
                // Users with no client skip all of the client-side steps, but DestroyTile still runs for
                // them.
                if (client != null)
                {
                    // The literal "38|" is sent to the client before the room handles its exit.
                    client.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("38|");
                    // exitHandled comes from the room's
                    // NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(client, false, true). When it is true,
                    // the loop only updates each other user's view.
                    bool exitHandled = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(client, false, true);
                    // The loop needs both session data and EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB(),
                    // because it calls into the latter for each user.
                    if (GetSessionData(client) != null && client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB() != null)
                    {
                        using (IEnumerator<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> enumerator = this.CPJOLGDOIMMKGJFIANNANPCGKCGNNHFHMFAL().GetEnumerator())
                        {
                            // MoveNextItem advances the enumerator, and the using block disposes
                            // it however the loop ends.
                            while (MoveNextItem(enumerator))
                            {
                                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI otherUser = enumerator.Current;
                                IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF otherView = otherUser.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF;
                                if (otherView != null)
                                {
                                    // Each other user's view is updated with this client before
                                    // any of the skips below.
                                    otherView.IJBNAKFCMFKGLCJFFDJLNNENJOMKEHONPJAP(client);
                                }
                                // The rest of the loop body runs only when exitHandled is false
                                // and PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD() is true for the other
                                // user.
                                if (exitHandled || !otherUser.PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD())
                                {
                                    continue;
                                }
                                // The other user must match the leaving user through
                                // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG against
                                // CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP.
                                if (otherUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != roomUser.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                                {
                                    continue;
                                }
                                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().KEOIDMEIDCAKFLEEGDGLGBGFOJFHNMHKOCBO(otherUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI))
                                {
                                    // The composer is sent only when
                                    // KEOIDMEIDCAKFLEEGDGLGBGFOJFHNMHKOCBO returns true.
                                    SendComposer(client, new NEPPKONGJJFHPOCKGKCAOPMFMNFFIEDCLDBB.JMOJGIMILLENEMBLCOOCIOMCHJMBICCMDDMN(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(client)).EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().IMENKAEHFDMHCFHIBEMAHDLFLKMMMFCBNFDP()));
                                }
                                // This still runs for a matching user when no composer was sent.
                                this.KECNDGLLMBMEIBCKFABICJLEKHCEMDCFFHOE(otherUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, false);
                            }
                        }
                    }
                    if (GetSessionData(client) != null)
                    {
                        // Both values must be above -1. With MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM
                        // 3 and the call returning 0, the user gets 3. With either at -1, nothing
                        // is set.
                        if (roomUser.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM > -1 && roomUser.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() > -1)
                        {
                            roomUser.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(roomUser.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM);
                        }
                        if (!client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN())
                        {
                            // UpdateUser runs only when HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN() is
                            // false.
                            UpdateUser(client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO());
                        }
                        FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA exitListener;
                        if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(client)).NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out exitListener))
                        {
                            // The listener gets the text "RE_ROOM_EXIT", then the character with
                            // code 5 as a separator, then the room's
                            // LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value.
                            exitListener.LOKOAAILBFPJJJBJPLLDHDGFPJJABOOAHOHH(client, "RE_ROOM_EXIT" + Convert.ToChar(5).ToString() + this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                        }
                        ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(client)).CFICFNKPODEMCJOKPEOOFMIDNLFFPAIGLPED(0);
                        // If GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() returns null, the call is
                        // skipped.
                        client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK()?.JBEIPNIADAFEJNDBHBGJHHCHDNFPNFBABFMF(true);
                    }
                }
                // DestroyTile comes after all the client steps, so they can still use the tile.
                DestroyTile(roomUser);
            }
            catch (Exception ex)
            {
                WriteMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Shared final removal called by both exit methods. It returns at once for a null user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OCKCHIJMGBFDIOMBNAIIEJPGCNPFDPMMNBPF(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser)
        {
            // The order matters. RefreshTile runs first, then the others in the room are notified and the
            // removal is broadcast. The user is then taken out of
            // NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG before the per-client cleanup, and HasTile runs
            // last.
            if (roomUser == null)
            {
                return;
            }
            RefreshTile(roomUser);
            // The map tile is updated with the user's own AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()
            // value.
            UpdateMapTile(GetRoom(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), roomUser, roomUser.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
            // The second argument to SendMessage is false here.
            this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.HLNDMBKCLNJCEIFNBIHKEDKEHJOABMFJIBAK(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ), false);
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI removedUser;
            // The counter drops only when TryRemove actually removed the user and GetTileState is
            // false. With the counter at 5, one removal leaves 4, and a repeat call finds no entry
            // and leaves it at 4.
            if (this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.TryRemove(roomUser.BKCENFLOBNFLCNHGOMKALJAMBICHPFOJCBGH, out removedUser) && !GetTileState(roomUser))
            {
                this.HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE--;
            }
            // Per-client cleanup runs after the user has left the collection, so the loop inside
            // it does not see the leaving user, if that loop reads the same collection.
            this.LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(roomUser);
            // Any failure in HasTile is ignored, because the user has already been removed by this
            // point.
            try
            {
                HasTile(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE, roomUser);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up a room user by int key. It returns false and leaves m at its default when the
        /// key is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(int e, out BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI m)
        {
            return this.KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.TryGetValue(e, out m);
        }

        /// <summary>
        /// Same lookup, on the same dictionary with the same result, as
        /// LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ENCKCCNDBDJLIGNEKFNGMFAMGKDCILDCECLO(int e, out BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI m)
        {
            return this.KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.TryGetValue(e, out m);
        }

        /// <summary>
        /// Finds a room user by name without regard to case, by a linear scan of the dictionary
        /// values. It returns the first match in enumeration order, or null when none match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(string e)
        {
            // The search value and each stored name are both passed through ToLowerText before the two are
            // compared.
            e = (string)ToLowerText(e);
            IEnumerator<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> enumerator = this.KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.Values.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI current = enumerator.Current;
                    // Users whose IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF is null have no name to
                    // compare and are skipped.
                    if (current.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF == null)
                    {
                        continue;
                    }
                    if ((string)ToLowerText(current.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH) == e)
                    {
                        return current;
                    }
                }
            }
            finally
            {
                // The enumerator is always released through DisposeObject, including when a match returns
                // early.
                if (enumerator != null)
                {
                    DisposeObject(enumerator);
                }
            }
            // Reached only when no user's lowered name equals the lowered search value.
            return null;
        }
    }
}
