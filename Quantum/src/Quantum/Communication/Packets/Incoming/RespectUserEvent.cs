/*
 * Handles a client request to give respect to another user in the same room. The entry method
 * checks, in order, that the session has a user object with daily respect points left, that its
 * current room is loaded, and that both the target and the giver are users in that room; a failed
 * check returns without sending anything. A target with the IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM
 * flag set only costs the giver a point and triggers two room broadcasts. Otherwise quest and
 * achievement progress is recorded, then the giver's and target's counters change, then the room
 * is notified. Private static helpers cast plain object arguments to the concrete types and
 * forward one call each.
 */
namespace Quantum.Communication.Packets.Incoming
{
    internal class RespectUserEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // Sessions without a user object stop here, because every later step reaches that
            // object through GetHabbo.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            // A giver with zero or negative daily respect points is refused before any room
            // lookup, so nothing changes and no message is sent.
            if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetDailyRespectPoints() <= 0)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            // Finds the loaded room by the giver's current room id; if the room manager has no
            // such room, the request is dropped.
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(GetCurrentRoomId(GetHabbo(session)), out room))
            {
                return;
            }

            int userId;
            // The first integer in the packet is the target's user id.
            if (!int.TryParse(PopInt(packet).ToString(), out userId))
            {
                return;
            }

            // The target must be a user in the giver's current room; an id of someone elsewhere
            // gives null and ends the request.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUserByHabbo(room.GetRoomUserManager(), userId);
            if (target == null)
            {
                return;
            }

            // The giver is also looked up among the room's users by its own id, because both
            // broadcasts below use the giver's room-user field
            // MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI giver = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUserByHabbo(GetRoomUserManager(room), ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).GetId());
            if (giver == null)
            {
                return;
            }

            // When the target's IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM flag is set, the giver spends
            // one daily point and the room gets two broadcasts, but no quest, achievement or
            // respect totals change, and the client and self checks below are not reached.
            if (target.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM)
            {
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics giverStats = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                SetDailyRespectPoints(giverStats, GetDailyRespectPoints(giverStats) - 1);

                room.SendMessage(new JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP.ECLHOFGFAIDLOJMAKBGMPPCDFPAMCCGNOPAJ(userId, 33), false);
                room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP(giver.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 7), false);
                return;
            }

            // Later steps use the target's client for its achievement and its respect total, so a
            // target without a client stops here.
            if (GetClient(target) == null)
            {
                return;
            }

            // A user cannot respect themselves.
            if (userId == GetHabboId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }

            ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetQuestManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.SocialRespect, 0, "");
            ((ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD)GetAchievementManager(GetGame())).FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_RespectGiven", 1, false);
            // Progress is recorded before any counter changes: the giver advances the
            // SocialRespect quest and ACH_RespectGiven by 1, and the target's client advances
            // ACH_RespectEarned by 1.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClient(target), "ACH_RespectEarned", 1, false);

            // Spends one daily point: with 3 left, 3 is read and 2 is written, so after three
            // respects the check at the top refuses further requests.
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics stats = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
            stats.SetDailyRespectPoints(GetDailyRespectPoints(stats) - 1);

            // Raises the giver's total of respect given by one, as a separate read and write
            // through the helper pair.
            object givenStats = GetStats(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO());
            SetRespectGiven(givenStats, GetRespectGiven(givenStats) + 1);

            // The target's received-respect total is raised directly on its statistics object, for
            // example from 10 to 11.
            target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().Respect += 1;

            // Only when the room's OJCAPBHAEJKDGPJNBOOBHCDDOLHKBOMMONDC flag is set does the room
            // get the target's id with the new total, 11 in the example above, since it is read
            // after the increment.
            if (room.OJCAPBHAEJKDGPJNBOOBHCDDOLHKBOMMONDC)
            {
                room.SendMessage(new JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP.ECLHOFGFAIDLOJMAKBGMPPCDFPAMCCGNOPAJ(((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClient(target)).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(target.GetClient())).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().Respect), false);
            }

            // Both paths that spend a point end with this same broadcast of the giver's room-user
            // field and the value 7.
            room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP(giver.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 7), false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RespectUserEvent()
        {
            // Construction runs the static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO call before the
            // handler is used.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// These helpers take and return object and cast inside; a wrong type throws
        /// InvalidCastException, and a null argument makes the forwarded call throw
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCurrentRoomId(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int PopInt(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        /// <summary>
        /// Looks a room user up by user id; the entry method treats null as not being in this room.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUserByHabbo(object roomUserManager, int habboId)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)roomUserManager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        /// <summary>
        /// Reading and writing daily points are separate calls, so a decrement is a read followed
        /// by a write rather than one step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDailyRespectPoints(object stats)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)stats).GetDailyRespectPoints();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDailyRespectPoints(object stats, int value)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)stats).SetDailyRespectPoints(value);
        }

        /// <summary>
        /// Gives a room user's client, which the entry method checks for null before any counter
        /// changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClient(object roomUser)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)roomUser).GetClient();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHabboId(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQuestManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();
        }

        /// <summary>
        /// Gives the shared game object through the same static path the entry method uses to reach
        /// the room and achievement managers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAchievementManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI();
        }

        /// <summary>
        /// Gives the user's statistics object from the same accessor the entry method calls
        /// directly for daily points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStats(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRespectGiven(object stats)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)stats).GetRespectGiven();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRespectGiven(object stats, int value)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)stats).SetRespectGiven(value);
        }
    }
}
