/*
 * Handles a packet that sets up plant breeding in a room and, in the static method, carries the
 * breeding out: it checks two plant items, rolls a seed level and a failure chance for each side,
 * grants seeds, and marks both plants as used. The instance handler finds the caller's room, reads
 * a sub-type int from the packet, and branches. Breeding runs at once when the caller owns both
 * plants; otherwise it is passed to the room together with the other owner's id. The many small
 * static helpers only cast their object arguments to concrete types and forward one call, so both
 * methods can share them.
 */
namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Packet handler class; it holds no fields, so all state lives in the room, session and item
    /// objects it is given.
    /// </summary>
    internal class HDCGLKBLONLFAHHMJDDPJLAPEGKNAJLLHBML : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// Reads ints from the packet in a fixed order: first the sub-type, then, for sub-type 0
        /// only, two item ids. Any lookup that fails or yields null ends the call quietly, with no
        /// reply to the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            // The room is found by a value taken from the session's user; if the lookup returns
            // false the packet is ignored.
            if (!((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            // This must be the first PopInt, because the case 0 branch reads the next two ints as
            // item ids.
            int breedType = PopInt(packet);
            // GetRoomItemHandler returns the room's GetRoomUserManager() object, and the lookup
            // key here is the caller's user id, not an id read from the packet. The result is only
            // needed by the RequestBreeding path, but a null result stops every sub-type,
            // including 1 and 2.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetItem(GetRoomItemHandler(room), ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).GetId());
            if (item == null)
            {
                return;
            }

            switch (breedType)
            {
                // Sub-type 0: pair two plants. The second and third packet ints are their item
                // ids, in that order.
                case 0:
                    {
                        FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI firstPlant, secondPlant;
                        // Both this lookup and the one for the second id go through the same
                        // GetRoomUserManager() object; the first just reaches it through the cast
                        // helper.
                        if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomItemHandler(room)).LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(packet.PopInt(), out firstPlant))
                        {
                            return;
                        }
                        if (!room.GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(packet.PopInt(), out secondPlant))
                        {
                            return;
                        }
                        if (firstPlant == null || secondPlant == null)
                        {
                            return;
                        }
                        // The plant data on an item can be null for items that are not plants, so
                        // this guards every later field access.
                        if (firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null || secondPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null)
                        {
                            return;
                        }
                        // IsPlantReady calls the same method that is called directly on the second
                        // plant, so both plants must pass the same readiness test.
                        if (!IsPlantReady(firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI) || !secondPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ())
                        {
                            return;
                        }

                        // The owner field of both plants is compared with the caller's id, fetched
                        // two ways that both end in GetId(). Only a caller who owns both plants
                        // takes the immediate path.
                        if (firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG == GetUserId(GetHabbo(session))
                            && secondPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
                        {
                            // The values passed are taken from the plant data
                            // (NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL), and the static method looks
                            // them up again as item ids.
                            EFFPEPHKODHDCBCJOCPFMBOBODICGDMNGGNK(room, session, firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL, secondPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
                            return;
                        }

                        // Picks the owner who is not the caller. If the first plant belongs to
                        // someone else, that owner is used; otherwise the second plant's owner is
                        // used. Example: caller 5, owners 5 and 9 gives 9; owners 9 and 5 also
                        // gives 9.
                        int ownerId = firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()
                            ? firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG
                            : secondPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG;
                        RequestBreeding(room, item, ownerId, firstPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL, secondPlant.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
                        return;
                    }
                // Sub-type 1 passes only the caller's id to a room method and reads nothing more
                // from the packet.
                case 1:
                    room.DJGIIIOIHLHEBDMBPGEHLGLHPHPHBJNNCHPD(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                    return;
                // Sub-type 2 acts on the caller's own room user, if they have one in this room; if
                // not, nothing happens.
                case 2:
                    {
                        AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI roomUser = (AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI)GetRoomUser(room, GetUserId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                        if (roomUser != null)
                        {
                            ApplyToRoomUser(roomUser, GetUserId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                        }
                        return;
                    }
                // Any other sub-type is written to the console and otherwise ignored.
                default:
                    Log("Unknown breed type: " + breedType);
                    return;
            }
        }

        /// <summary>
        /// Does the breeding itself. It validates the room, session and both plants, reads the seed
        /// base id from settings, and rolls a seed level for each side. It then decides failures
        /// and level-ups, hands out seeds, and records quest or achievement progress. Last, it
        /// marks both plants as used and sends results to the players and the room. It is public
        /// and static, so it can be called directly for a caller who owns both plants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EFFPEPHKODHDCBCJOCPFMBOBODICGDMNGGNK(
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room,
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            int firstItemId,
            int secondItemId)
        {
            if (room == null || GetRoomItemHandler(room) == null || session == null)
            {
                return;
            }
            // A session whose flag is set is turned away before any item is touched.
            if (session.BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI firstItem, secondItem;
            if (!room.GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(firstItemId, out firstItem))
            {
                return;
            }
            if (!room.GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(secondItemId, out secondItem))
            {
                return;
            }
            if (firstItem == null || secondItem == null)
            {
                return;
            }
            if (firstItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null || secondItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null)
            {
                return;
            }

            IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP firstPlant = firstItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
            IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP secondPlant = secondItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
            // The failure and level-up checks below pass when a RandomUtil draw from 0 to 100 is
            // less than this value.
            int failChance = 10;
            // Both plants must pass the same breedability test; CanPlantBreed wraps the call made
            // directly on the first plant.
            if (!firstPlant.KJFMJPFBPPJFFCAHKBGLICFMAIOJEECCFKLP() || !CanPlantBreed(secondPlant))
            {
                return;
            }

            int seedBaseId;
            // The seed item base id comes from the "mp_breedseedid" setting. If it is missing,
            // this throws instead of returning, unlike every other check here.
            if (!((Quantum.Core.ServerSettings)GetSettings()).NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK("mp_breedseedid", out seedBaseId))
            {
                throw new InvalidOperationException("Rob is noob and forgot to place item ID configuration, report this.");
            }

            // Seed levels are drawn between the lower and higher level of the two plants. Example:
            // levels 3 and 7 give each side a draw from NextInclusive(3, 7).
            int lowestLevel = MinValue(firstPlant.DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK, secondPlant.DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK);
            int highestLevel = MaxValue(firstPlant.DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK, secondPlant.DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK);
            // Same choice of partner as in the handler. When the caller owns both plants, this
            // yields the second plant's owner, which is the caller.
            int partnerId = firstPlant.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()
                ? firstPlant.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG
                : secondPlant.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG;
            // The two sides roll their levels independently, so they can get different seeds from
            // the same pair.
            int ownSeedLevel = Quantum.Core.Util.RandomUtil.NextInclusive(lowestLevel, highestLevel);
            int partnerSeedLevel = Quantum.Core.Util.RandomUtil.NextInclusive(lowestLevel, highestLevel);

            // Shared breeding means at least one plant has an owner other than the caller.
            bool sharedBreeding = firstPlant.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != GetUserId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())
                || secondPlant.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != GetUserId(GetHabbo(session));
            // For shared breeding, the lookup with partnerId on the handler object must return
            // non-null, or nothing is done.
            if (sharedBreeding && ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomItemHandler(room)).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(partnerId) == null)
            {
                return;
            }

            // The partner's session is found through the global client manager. Shared breeding
            // needs the partner to have a live session.
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN partnerSession = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(partnerId);
            if (sharedBreeding && partnerSession == null)
            {
                return;
            }

            bool ownFailed = RandomNumber(0, 100) < failChance;
            bool partnerFailed = RandomNumber(0, 100) < failChance;
            // A level-up can only happen when the rolled level equals the higher parent level and
            // is below 11, so the raised level is at most 11. Example: parents 4 and 10, roll 10,
            // draw 6 < 10 gives level 11.
            bool ownLevelUp = ownSeedLevel == highestLevel && ownSeedLevel < 11
                && Quantum.Core.Util.RandomUtil.NextInclusive(0, 100) < failChance;
            bool partnerLevelUp = partnerSeedLevel == highestLevel && partnerSeedLevel < 11
                && Quantum.Core.Util.RandomUtil.NextInclusive(0, 100) < failChance;

            // Solo breeding never fails for the caller, and dropping partnerSession means no
            // partner message is sent and the caller's result shows no partner.
            if (!sharedBreeding)
            {
                ownFailed = false;
                partnerSession = null;
            }
            else if (ownFailed && partnerFailed)
            {
                // When both sides of a shared breed fail, a 50 below/above split clears one
                // failure, so at most one side loses its seed.
                if (RandomNumber(0, 100) < 50)
                {
                    ownFailed = false;
                }
                else
                {
                    partnerFailed = false;
                }
            }

            // Level-ups are applied even to a side that failed, so the level values sent to the
            // clients may be raised for a side that got no seed.
            if (ownLevelUp)
            {
                ownSeedLevel++;
            }
            if (partnerLevelUp)
            {
                partnerSeedLevel++;
            }

            // The seed is created from the configured base id, with the caller's id and the level
            // as a string. It is null when the caller failed.
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ownSeed = !ownFailed
                ? FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(seedBaseId, 0, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).GetId(), ownSeedLevel.ToString())
                : null;
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF partnerSeed = null;

            // The factory can also return null, so inventory, messages and quest progress happen
            // only for a seed that exists.
            if (ownSeed != null)
            {
                // The bool from AddToInventory is ignored; the seed is announced to the client
                // whatever it returns.
                AddToInventory(GetInventory(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), ownSeed);
                SendComposer(session, new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI(ownSeed));
                // Quest progress uses the cast type value 61 with the seed level plus one as the
                // amount.
                session.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.EAEDLDFMIJBCFEMIKFBEMNIOBKLJKDFMPADE(ownSeed.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, 1));
                ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetQuestManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)61, ownSeedLevel + 1, "");
            }

            // The partner's seed and messages mirror the caller's, but they go to partnerSession
            // with the partner's id and level.
            if (sharedBreeding && !partnerFailed)
            {
                partnerSeed = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(seedBaseId, 0, partnerId, partnerSeedLevel.ToString());
                if (partnerSeed != null)
                {
                    ((POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)GetInventory(GetHabbo(partnerSession))).IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG(partnerSeed);
                    partnerSession.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI(partnerSeed));
                    SendComposer(partnerSession, new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.EAEDLDFMIJBCFEMIKFBEMNIOBKLJKDFMPADE(partnerSeed.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, 1));
                    ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetQuestManager(GetGame())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(partnerSession, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)61, partnerSeedLevel + 1, "");
                }
            }
            else if (sharedBreeding && partnerFailed)
            {
                // A partner whose breeding failed gets one step of progress on the named
                // achievement instead of a seed.
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(partnerSession, "ACH_MonsterPlantUnluckyGardener", 1, false);
            }

            // Only reachable in shared breeding, since solo breeding cleared ownFailed above.
            if (ownFailed)
            {
                ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_MonsterPlantUnluckyGardener", 1, false);
            }

            firstItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB = true;
            firstItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.HJGPAMAFHDMFGEOHALPBMPKLLGDHEHFMMLKP;
            secondItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB = true;
            secondItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.HJGPAMAFHDMFGEOHALPBMPKLLGDHEHFMMLKP;
            room.GetRoomUserManager().BEEKMAHMBFDLBCMEMGABMNJOJPBECEACEJLK();

            // The caller's result message takes the caller's user first, then the partner's user,
            // or null when solo. The partner's message below uses the same order of seeds, levels
            // and flags, so both sides get the same result.
            session.SendMessage(new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.JOBFNLCEMCJBIHJBLBINJMOIKNCADLGKINIE((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session), partnerSession != null ? partnerSession.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() : null, ownSeed, partnerSeed, ownSeedLevel, partnerSeedLevel, ownLevelUp, partnerLevelUp));
            if (partnerSession != null)
            {
                partnerSession.SendMessage(new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.JOBFNLCEMCJBIHJBLBINJMOIKNCADLGKINIE(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), partnerSession.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), ownSeed, partnerSeed, ownSeedLevel, partnerSeedLevel, ownLevelUp, partnerLevelUp));
            }

            // Everyone in the room is sent an update for each plant, built from the item's
            // MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ field and its changed plant data.
            room.SendMessage(new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ(firstItem.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, firstItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI), false);
            room.SendMessage(new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ(secondItem.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, secondItem.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI), false);
            // Both items get the same "gst"/"reb" key and value, one by a direct call and one
            // through SetItemState (the same method), and their
            // KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH flag is set.
            firstItem.CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI("gst", "reb");
            firstItem.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            SetItemState(secondItem, "gst", "reb");
            secondItem.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
        }

        /// <summary>
        /// The constructor only calls a static method and sets no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HDCGLKBLONLFAHHMJDDPJLAPEGKNAJLLHBML()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// Returns the global game object, typed as object; callers cast it back before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        /// <summary>
        /// Casts the session and returns its user object, which the callers pass to GetUserId,
        /// GetInventory or cast directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        /// <summary>
        /// Reads the next int from the packet, moving its read position forward just like
        /// packet.PopInt().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        /// <summary>
        /// Despite its name, this returns the room's GetRoomUserManager() object; both methods use
        /// it for item lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomItemHandler(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        /// <summary>
        /// Looks up an entry by int id on the handler returned above; the handler uses it with a
        /// user id, and breeding calls it directly with the partner id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItem(object itemHandler, int id)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)itemHandler).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(id);
        }

        /// <summary>
        /// The readiness test used for the first plant in the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPlantReady(object plantData)
        {
            return ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)plantData).HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ();
        }

        /// <summary>
        /// Returns the id of a user object; used to compare against plant owner ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
        }

        /// <summary>
        /// Passes a breeding request with mixed ownership to the room instead of breeding at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RequestBreeding(object room, object item, int ownerId, int firstItemId, int secondItemId)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).HHPONGCAOBKJHFONDDEOAMJLDNEBHKCHGBHH((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)item, ownerId, firstItemId, secondItemId);
        }

        /// <summary>
        /// Finds the room user for a user id; the result may be null when that user is not in the
        /// room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUser(object room, int userId)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(userId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyToRoomUser(object roomUser, int userId)
        {
            ((AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI)roomUser).CIHHAOPEIONMPBBBGDGFKHJCNPKEBEFKCIHP(userId);
        }

        /// <summary>
        /// Writes to the console; the argument must be a string, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Log(object message)
        {
            System.Console.WriteLine((string)message);
        }

        /// <summary>
        /// The same breedability test that is called directly on the first plant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanPlantBreed(object plantData)
        {
            return ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)plantData).KJFMJPFBPPJFFCAHKBGLICFMAIOJEECCFKLP();
        }

        /// <summary>
        /// Returns the settings manager, which the breeding method casts to ServerSettings to read
        /// the seed id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager();
        }

        /// <summary>
        /// Thin wrappers around Math.Min and Math.Max, used for the range of parent plant levels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MinValue(int first, int second)
        {
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MaxValue(int first, int second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// Forwards to RandomUtil.NextInclusive; the failure rolls call it with 0 and 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RandomNumber(int min, int max)
        {
            return Quantum.Core.Util.RandomUtil.NextInclusive(min, max);
        }

        /// <summary>
        /// Returns the inventory object of a user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInventory(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
        }

        /// <summary>
        /// Adds a seed item to an inventory and returns the call's bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddToInventory(object inventory, object item)
        {
            return ((POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)inventory).IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item);
        }

        /// <summary>
        /// Sends a message to a session after casting it to the message base type; the cast throws
        /// if the object is not that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        /// <summary>
        /// Gets the quest manager from the game object; the breeding method passes the game from
        /// GetGame() or the global accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuestManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();
        }

        /// <summary>
        /// Sets a string key and value on an item; both arguments must be strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemState(object item, object key, object value)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)item).CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI((string)key, (string)value);
        }
    }
}
