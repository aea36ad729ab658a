/*
 * Handles a request in which the caller respects either a pet or another room user, picked by an
 * id read from the packet. The handler resolves the caller's room and room user, then tries the id
 * as a pet. When no pet matches, the id is treated as a person in the same room: a daily
 * pet-respect point is spent and respect counters and rewards are updated on both sides. Flagged
 * pets go through TreatMonsterPlant, either at once or later through a callback. Other pets cost
 * one daily point and get a random speech line.
 */
namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    internal class JKIKOJCCBBBIDNBBEJJHPLFLNOMMBAKOGGPG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// Every early return sends nothing back, apart from the self-respect notice.
        /// </summary>
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            if (session == null)
            {
                return;
            }
            // Both the account object and its statistics object must exist, because the
            // daily-point checks and updates below call into the statistics without further null
            // checks.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA() == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (user == null)
            {
                return;
            }

            // The single int in the packet serves as both a pet id and a room-user id, depending
            // on which lookup succeeds.
            int petId = packet.PopInt();

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI pet;
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(petId, out pet))
            {
                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(petId);
                if (target == null)
                {
                    return;
                }
                if (target.GetClient() == null || target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                {
                    return;
                }

                // Comparing account ids stops a caller from respecting their own room user.
                if (target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
                {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes acariciarte a ti mismo aquí.", 0);
                    return;
                }

                // Respecting a person draws on the same daily pet-respect balance as ordinary
                // pets, so a caller with 0 points gets no feedback.
                if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetDailyPetRespectPoints() <= 0)
                {
                    return;
                }

                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.SocialRespect, 0, "");
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_RespectGiven", 1, false);
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(target.GetClient(), "ACH_RespectEarned", 1, false);

                // The points are spent only after both achievements are granted; for example, a
                // balance of 3 becomes 2 and a respect-given count of 10 becomes 11.
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics giverStats = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                giverStats.SetDailyPetRespectPoints(giverStats.GetDailyPetRespectPoints() - 1);
                giverStats.SetRespectGiven(giverStats.GetRespectGiven() + 1);

                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics targetStats = target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                // Only the target's Respect total changes here; the target's daily balance is left
                // alone.
                targetStats.Respect = targetStats.Respect + 1;

                // Every successful path sets these same two values, and the message sent to the
                // room carries the first of them.
                user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI = 999999999;
                user.INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN = 5;

                if (room.OJCAPBHAEJKDGPJNBOOBHCDDOLHKBOMMONDC)
                {
                    room.SendMessage(new LPDDBHLOOEIPNDBBOLKFFCAFHJHLIBHBPBJO.MFAGBNBNADGEDFBFKCPEELFOPEFCNIFGONMI(target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), target), false);
                }

                room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI), false);
                return;
            }

            if (pet == null)
            {
                return;
            }
            // The pet must have data, and its field must equal the value the room was found with;
            // otherwise the request is ignored.
            if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null || pet.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK != session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA())
            {
                return;
            }

            // A flagged pet whose state string is "rip" is refused here, before any achievement is
            // granted.
            if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ() && pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HICGFOIJCAPGOHPKJCBAOHMPBLLEKACCMPBM == "rip")
            {
                return;
            }

            // Flagged pets earn this achievement even at zero balance, because their path never
            // checks or spends daily points.
            if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ() || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetDailyPetRespectPoints() > 0)
            {
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_PetRespectGiver", 1, false);
            }

            if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ())
            {
                // This static check compares the user's two paired fields with the pet's; when it
                // fails, the user is pointed at the pet and the treatment is deferred.
                if (!FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, pet.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, pet.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
                {
                    user.NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(pet);
                    // The lambda keeps only the pet id, so TreatMonsterPlant looks the pet up
                    // again when the callback runs, and simply returns if it is gone.
                    user.GBEOOMPEGLCOGJFPCMKLBEELNNDAIJDANCEF = () => TreatMonsterPlant(session, user, petId, room);
                    return;
                }

                TreatMonsterPlant(session, user, petId, room);
                return;
            }

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics stats = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
            // Ordinary pets cost one daily point; the pet-giver achievement above is granted for
            // them only when the balance is above 0.
            if (stats.GetDailyPetRespectPoints() <= 0)
            {
                return;
            }
            // Exactly one point is spent per ordinary pet, after the zero check, so the balance
            // cannot go below 0 on this path.
            stats.SetDailyPetRespectPoints(stats.GetDailyPetRespectPoints() - 1);

            user.NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(pet);
            user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI = 999999999;
            user.INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN = 5;

            // Unlike the person branch, the pet's own data object is updated here.
            pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FPDJPLMKMGGDDMKHJHMHLHPINAMEGAGPIPMG();

            string[] speech = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().LNMAAFNBJOJOGGJOKAAOMACFNFLFGNDCIMNF().GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG("pet.respected");
            // NextInclusive includes both bounds, so a list of 4 lines yields an index from 0 to
            // 3.
            pet.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(speech[Quantum.Core.Util.RandomUtil.NextInclusive(0, speech.Length - 1)], false, 0);

            room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI), false);

            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.PetRespect, 0, "");
        }

        /// <summary>
        /// This method is public and re-checks every argument, since it can run from the deferred
        /// callback after the room or user has changed.
        /// </summary>
        public void TreatMonsterPlant(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int petId, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            if (session == null || room == null)
            {
                return;
            }
            if (user == null || room.GetRoomUserManager() == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI pet;
            // It looks the pet up again by id instead of trusting an earlier reference, because
            // the pet may have left while the user was reaching it.
            if (!room.GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(petId, out pet))
            {
                return;
            }

            // Treatment stops when the state string is "rip" or the field equals 110; neither case
            // spends anything or grants anything.
            if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HICGFOIJCAPGOHPKJCBAOHMPBLLEKACCMPBM == "rip" || pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE == 110)
            {
                return;
            }

            // No daily point is checked or spent for this kind of pet, only the same user values
            // and pet update as in the ordinary path.
            user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI = 999999999;
            user.INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN = 5;
            user.NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(pet);

            pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FPDJPLMKMGGDDMKHJHMHLHPINAMEGAGPIPMG();

            string[] speech = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().LNMAAFNBJOJOGGJOKAAOMACFNFLFGNDCIMNF().GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG("pet16.respected");
            pet.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(speech[Quantum.Core.Util.RandomUtil.NextInclusive(0, speech.Length - 1)], false, 0);

            room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI), false);

            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_MonsterPlantTreater", 1, false);
            // Unlike the other quest calls, which pass 0, this one passes a field from the pet's
            // data as its value.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.MonsterPlantTreat, pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK, "");
        }
    }
}
