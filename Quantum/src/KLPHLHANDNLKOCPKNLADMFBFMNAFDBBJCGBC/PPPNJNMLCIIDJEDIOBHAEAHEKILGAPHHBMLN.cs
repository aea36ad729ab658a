/*
 * Handles a client request that names a target room user and a numeric value. Values 1 to 3 run a
 * paired action through PerformAction: 1 gives a kiss message and effect 9, 2 a slap with effect
 * 53, and 3 a hug with effect 594. If the two users are not adjacent, the call is stored as a
 * delegate on the sender's room user and runs later. Larger values mute the target for that many
 * minutes, either through the database for ambassadors or through the room's mute dictionary for
 * others. Timed effects are undone by RestoreEffectLater, which reapplies whatever effect id is
 * saved on the room user when its delay ends.
 */
using System;
using System.Threading.Tasks;

namespace KLPHLHANDNLKOCPKNLADMFBFMNAFDBBJCGBC
{
    internal partial class PPPNJNMLCIIDJEDIOBHAEAHEKILGAPHHBMLN : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The fields are read in this order: target id, an int that is discarded, then the
            // value. The middle PopInt must stay so that the value is read from the right
            // position.
            int targetId = packet.PopInt();
            packet.PopInt();
            int value = packet.PopInt();

            var habbo = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            var room = habbo.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            // A null room means the sender is not in a room, so nothing can be done.
            if (room == null)
            {
                return;
            }

            var self = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habbo.GetId());
            if (self == null)
            {
                return;
            }

            var target = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(targetId);
            if (target == null)
            {
                return;
            }

            // This covers 0 and negative values as well as the three actions, so those values also
            // pay the cooldown and state checks before falling through to the range test below.
            if (value <= 3)
            {
                // The request is refused while this timestamp is still later than the current Unix
                // time. PerformAction sets such a stamp to now plus 10 seconds after each action.
                if (habbo.AAFHLPENFBCDBPDGGKBFEOFFJHKHLGMMHFFI() > HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp())
                {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Estás haciendo acciones demasiado rápido, despacio.", 1);
                    return;
                }

                if (habbo.PetId > -1 || self.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo", 1);
                    return;
                }

                // The target is refused when the int value of NOGB… is anything other than 0, or
                // when PKM… is true for it.
                if ((int)target.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0 || target.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo con este usuario", 1);
                    return;
                }
            }

            if (value >= 1 && value <= 3)
            {
                // Two users count as adjacent when they differ by at most 1 on each axis. For
                // example, self at (3,4) and target at (5,4) gives dx = 2, so the sender is moved
                // toward the target.
                if (Math.Abs(target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK) >= 2 || Math.Abs(target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) >= 2)
                {
                    // NCF… is given the target, and the action is stored in GBEO… instead of
                    // running now. The delegate keeps session, room, targetId and value, and
                    // PerformAction looks both users up again when it runs.
                    self.NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(target);
                    self.GBEOOMPEGLCOGJFPCMKLBEELNNDAIJDANCEF = () => PerformAction(session, room, targetId, value);
                    return;
                }

                PerformAction(session, room, targetId, value);
                return;
            }

            // The upper bound int.MaxValue / 60 (35791394) keeps value * 60 within int range for
            // the seconds computed below. Zero and negatives are dropped here.
            if (value <= 0 || value > int.MaxValue / 60)
            {
                return;
            }

            // Ambassadors skip the room permission checks below and take the database mute path
            // instead of the room mute dictionary.
            bool isAmbassador = habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("ambassador");
            if (!isAmbassador)
            {
                // Which rights check applies depends on LDAJ… being 0 or 1. Whenever KNAA… returns
                // non-null, a third check with different flags is also made.
                if (room.LDAJGNNDANMJDPMIILCBGEDDJAHAIMGDIOFK == 0 && !room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false) && room.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == null)
                {
                    return;
                }

                if (room.LDAJGNNDANMJDPMIILCBGEDDJAHAIMGDIOFK == 1 && !room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session) && room.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == null)
                {
                    return;
                }

                if (room.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != null && !room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true))
                {
                    return;
                }
            }

            // The FGAN… test comes first, so the chained GetClient lookup only runs when it is
            // false. A target holding the "mod_tool" right cannot be muted.
            if (target.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool"))
            {
                return;
            }

            if (isAmbassador)
            {
                // The database value and the in-memory call both use seconds. For example, value 5
                // is stored as 300.
                using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                {
                    ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)dbClient).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA("UPDATE `users` SET `time_muted` = '" + value * 60 + "' WHERE `id` = '" + targetId + "' LIMIT 1");
                }

                target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().AGBNCPKDACGMMFGOMFFCMLPGKOKBDJNJNCED(value * 60);
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Acción realizada correctamente", 1);
                target.GetClient().SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FPDEOCIHKHBOJIFNIOOHBFDADDAFEPGKNDEB("Un embajador te ha silenciado por " + value + " minutos."));
            }
            else
            {
                // The dictionary maps user ids to an absolute Unix time for the mute's end. For
                // example, now = 1000 and value = 5 gives mutedUntil = 1300.
                double now = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
                double mutedUntil = now + value * 60;
                var mutedUsers = room.HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM;

                // An expired entry is removed so that Add does not throw on a duplicate key. An
                // entry that is still active is left unchanged, and the method returns before the
                // achievement below.
                if (mutedUsers.ContainsKey(targetId))
                {
                    if (mutedUsers[targetId] < now)
                    {
                        mutedUsers.Remove(targetId);
                    }
                    else
                    {
                        return;
                    }
                }

                mutedUsers.Add(targetId, mutedUntil);
                target.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Te han silenciado de la sala por " + value + " minutos.", 1);
            }

            // Only reached after a mute was applied on either path. Every earlier return skips
            // this progress step.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_SelfModMuteSeen", 1, false);
        }

        /// <summary>
        /// This is the shared body for actions 1 to 3, called either directly or later through the
        /// delegate stored on the sender. Because of that delay it re-fetches both room users by id
        /// and stops if either is gone or has EPLD… set.
        /// </summary>
        private static void PerformAction(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, int targetId, int action)
        {
            if (room == null || session == null)
            {
                return;
            }

            var self = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            var target = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(targetId);
            if (self == null || self.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD || target == null || target.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD)
            {
                return;
            }

            // Uses the same adjacency rule as the handler. It is recomputed because the stored
            // delegate may run after either user has moved.
            bool tooFar = Math.Abs(target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK) >= 2 || Math.Abs(target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) >= 2;
            var habbo = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            var game = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();

            switch (action)
            {
                case 1:
                    if (tooFar)
                    {
                        session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Vaya! ¡está muy lejos de ti! (8)", 1);
                        return;
                    }

                    // For the kiss, each user is turned toward the other using Rotation.Calculate
                    // from their own tile to the other's tile.
                    target.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
                    self.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
                    self.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

                    room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP(self.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 2), false);
                    room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(-1, "<b>" + target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + "</b> fue besado por " + self.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " <font color=\"#cc3f3f\">ƒ</font>", 0, 16), false);
                    // Stamps the sender's cooldown as now plus 10 seconds. The hug branch does the
                    // same, and so does the slap branch below.
                    habbo.BHLPFKKABALILKDBFLLOFLBFBAFPKPPPAEFC(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + 10d);
                    habbo.DNDFKOOGONDLJAKGLDMPFPMKLJBMBBJFPLDJ(target.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);

                    // If FGAN… is true for the target, only the sender gets effect 9. The saved
                    // effect is set to 0, so the restore clears the effect instead of reapplying
                    // an earlier one. These returns skip the call with code 83 below.
                    if (target.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                    {
                        // If the sender already shows effect 9, a new timer and saved value are
                        // not added. The timer already running will restore it.
                        if (self.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == 9)
                        {
                            return;
                        }

                        self.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = 0;
                        RestoreEffectLater(self, 7000);
                        self.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(9);
                        return;
                    }

                    // Only when ABJ… on the target's user returns 1 for the sender's id do both
                    // users get effect 9. Each user's current effect is saved first so it can come
                    // back after 7000 ms.
                    if (target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().ABJBFFDKJPAMNBLFAPCOCCNNPFHENGHLJFGF(habbo.GetId()) == 1)
                    {
                        if (target.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != 9)
                        {
                            target.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = target.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                            RestoreEffectLater(target, 7000);
                            target.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(9);
                        }

                        if (self.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != 9)
                        {
                            self.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = self.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                            RestoreEffectLater(self, 7000);
                            self.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(9);
                        }
                    }

                    game.MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)83, 0, "");
                    return;

                case 2:
                    if (tooFar)
                    {
                        session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Vaya! ¡está muy lejos de ti! (8)", 1);
                        return;
                    }

                    // In the slap, only the sender turns to face the target. The target keeps its
                    // rotation.
                    self.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
                    self.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

                    string itemText = "";
                    // A hand item id above 0 is looked up under the key "handitem" plus the id. A
                    // result that still starts with "handitem" is treated as having no name and
                    // adds no text.
                    if (self.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI > 0)
                    {
                        string itemName = (string)game.CLPELDJJCNLKLAFBLGFBPPBCOBNBMMDBJKFL().NGDLLCNNGFNBDOAPOBEDJJHDLMLKAIPHNGMG("handitem" + self.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI);
                        if (!itemName.StartsWith("handitem"))
                        {
                            string firstWord = itemName.Split(new char[] { ' ' })[0];
                            // The article comes from the first word's last letter. For example,
                            // "Taza de café" has the first word "Taza", which ends in "a", so the
                            // text becomes " con una Taza de café". Anything else uses " con un ".
                            if (firstWord.EndsWith("a") || firstWord.EndsWith("i"))
                            {
                                itemText = " con una " + itemName;
                            }
                            else
                            {
                                itemText = " con un " + itemName;
                            }
                        }
                    }
                    else
                    {
                        // With no hand item, the room gets this packet for the sender with the
                        // fixed value shown.
                        room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(self.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 999999999), false);
                    }

                    room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(-1, self.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " ha abofeteado en la cara a " + target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + itemText, 0, 34), false);
                    habbo.BHLPFKKABALILKDBFLLOFLBFBAFPKPPPAEFC(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + 10d);

                    // The target's current effect is saved only when it is not 53 already. This
                    // way a repeated slap within 7000 ms does not save 53 as the effect to return
                    // to.
                    if (target.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != 53)
                    {
                        target.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = target.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                        RestoreEffectLater(target, 7000);
                        target.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(53);
                    }

                    if (target.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                    {
                        // This runs after the timer was scheduled, and RestoreEffectLater reads
                        // the saved field only when its delay ends. So for such targets the
                        // restore applies 0.
                        target.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = 0;
                    }

                    // The "ACH_SlapWars" step for the target and the code 84 call run only when
                    // HFKE… on the sender differs from the target's CIMI… value. DNDF… then stores
                    // that target value on the sender.
                    if (habbo.HFKENDCHEFHMDKKCDPGPGGBPLLKBECLCDNAA() != target.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                    {
                        game.MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(target.GetClient(), "ACH_SlapWars", 1, false);
                        game.MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)84, 0, "");
                    }

                    habbo.DNDFKOOGONDLJAKGLDMPFPMKLJBMBBJFPLDJ(target.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
                    return;

                case 3:
                    if (tooFar)
                    {
                        session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Vaya! ¡está muy lejos de ti! (8)", 1);
                        return;
                    }

                    target.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
                    self.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Quantum.Pathfinding.Rotation.Calculate(self.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, self.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, target.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, target.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
                    self.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

                    // The hug effect 594 on the sender lasts 1600 ms, shorter than the 7000 ms the
                    // other effects use.
                    if (self.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != 594)
                    {
                        self.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = self.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                        RestoreEffectLater(self, 1600);
                        self.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(594);
                    }

                    room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(self.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, string.Format("*Alza sus brazos y se los envuelve sobre {0}, dándole un gran abrazo*", target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()), 1, 11), false);
                    habbo.BHLPFKKABALILKDBFLLOFLBFBAFPKPPPAEFC(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + 10d);
                    habbo.DNDFKOOGONDLJAKGLDMPFPMKLJBMBBJFPLDJ(target.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);

                    // The target gets effect 9 only when FGAN… is false for it, ABJ… returns 1 for
                    // the sender's id, and it is not already showing 9.
                    if (target.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                    {
                        return;
                    }

                    if (target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().ABJBFFDKJPAMNBLFAPCOCCNNPFHENGHLJFGF(habbo.GetId()) != 1)
                    {
                        return;
                    }

                    if (target.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == 9)
                    {
                        return;
                    }

                    target.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = target.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                    RestoreEffectLater(target, 7000);
                    target.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(9);
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Because the method is async void and never awaited, callers continue at once and the
        /// effect id they set next shows for the delay. After the wait, the value in MKKO… at that
        /// moment is reapplied, so any change made to it during the wait is what gets restored.
        /// </summary>
        private static async void RestoreEffectLater(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int delay = 7000)
        {
            await Task.Delay(delay);

            // If EPLD… became true during the wait, the restore is skipped.
            if (user.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD)
            {
                return;
            }

            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(user.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM);
        }

        /// <summary>
        /// The static JIKB… call is made before gqj receives the new instance.
        /// </summary>
        public PPPNJNMLCIIDJEDIOBHAEAHEKILGAPHHBMLN()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            gqj(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        static void gqj(PPPNJNMLCIIDJEDIOBHAEAHEKILGAPHHBMLN instance)
        {
        }
    }
}
