/*
 * Handles an incoming chat packet from a user in a room. It resolves the session's user, room and
 * room entity, then reads a message (cleaned and capped at 120 characters) and a bubble colour. A
 * chain of gates follows (wait timestamp, global chat setting, room mute, flood check, user mute),
 * and each can end handling silently or with a notice. A message that passes is logged, run
 * through the word filter and reported as chat events. It is then spoken by the user, or by a bot
 * whose id the user holds. The instance method forwards to the static one with shout set to false;
 * the static method takes the shout flag as a parameter.
 */
using System;
using System.Runtime.CompilerServices;

namespace OBPIBDKKCNCKGLJKPBNFCAIDCMCMBKIILKFG
{
    public class EFLFFHJLDNDEABNABPJCJILHKMFJALKFCLIC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EFLFFHJLDNDEABNABPJCJILHKMFJALKFCLIC()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            CGJOIOMNJPGCFHDKOPECLDDDJLBCOLECGMMO(session, packet, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CGJOIOMNJPGCFHDKOPECLDDDJLBCOLECGMMO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet, bool shout)
        {
            // Each lookup stops silently on null: with no user, no room or no entity in that room,
            // the packet is dropped without any reply.
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (habbo == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = habbo.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habbo.GetId());
            if (roomUser == null)
            {
                return;
            }

            // The string is popped before the int, following the packet's field order, so swapping
            // the pops would misread the packet. A 150-character message keeps only characters 0
            // to 119.
            string message = Quantum.Core.Util.StringCleaner.CleanParameter(packet.PopString(), false);
            if (message.Length > 120)
            {
                message = message.Substring(0, 120);
            }

            int colour = packet.PopInt();

            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO game = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();

            EMCBDPFNENJFFFLBKJBMFPBIKGDKJAEHLODC.FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG style;
            // The colour falls back to 0 when the lookup has no entry for it, or when its entry
            // names a non-empty right the user lacks. An empty right string lets anyone use that
            // colour.
            if (!game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().EPAKIKBCEBEBLALIDMCCMADJDBKFKGDHICHM().CAFBIABDGOIHCDLDKOKDKNENMIPCANNDPCJM(colour, out style)
                || (style.HAJFAAAGPIBCLECAHPHHNHMLEFCGGKGHCEMI().Length > 0 && !habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight(style.HAJFAAAGPIBCLECAHPHHNHMLEFCGGKGHCEMI())))
            {
                colour = 0;
            }

            // This runs before every gate below, so it happens even when the message is then
            // dropped.
            roomUser.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

            // A nonzero stored timestamp later than now blocks chat silently, while a value of 0
            // means no wait is set.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() < habbo.LENMOODFBLJCCOAPHHHLLDMAHKFMAFDEAJLG() && habbo.LENMOODFBLJCCOAPHHHLLDMAHKFMAFDEAJLG() != 0d)
            {
                return;
            }

            // Chat is allowed only when the setting equals exactly "1"; any other value drops the
            // message.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("chat_enabled") != "1")
            {
                return;
            }

            // Users with room_ignore_mute bypass the room mute; everyone else gets a notice and
            // the message is dropped.
            if (!habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("room_ignore_mute") && room.PPAKBDGCJEMOIKCCICLCCNGICKLNBNHCNFIJ(session))
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Ups, ¡la sala está muteada!", 1);
                return;
            }

            // A nonzero value on the user overrides the packet colour. Only when that value is 0
            // is the validated packet colour stored on the room entity.
            roomUser.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA = habbo.CKMCBHKJGCOJAKAMMDEJCOJJEHNPJDELOCOH() == 0 ? colour : habbo.CKMCBHKJGCOJAKAMMDEJCOJJEHNPJDELOCOH();

            // A true result from the flood check drops the message. Holders of fuse_ownerpro get
            // no penalty packet. Others get a mute packet only when the entity reports a flood
            // mute time through the out value.
            if (game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().JFLDMALLOBJBFMFCAGFLNDMJNGAFLGKECPCI().EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(session, message, room, roomUser))
            {
                if (habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_ownerpro"))
                {
                    return;
                }

                int floodMuteTime;
                if (roomUser.NIHBAEPAOMHGOAFNLODOGLOFFNDLAJPHIHIP(out floodMuteTime))
                {
                    session.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO(floodMuteTime));
                }
                return;
            }

            // A positive remaining mute sends that time to the client in place of delivering the
            // message.
            if (habbo.MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF() > 0d)
            {
                session.SendMessage(new GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG.MNDDDPFIONCELDKEBJOGKFAJGKNEDKKLIDDO(habbo.MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF()));
                return;
            }

            // Seconds since a timestamp stored on the user, rounded up: now 1000.2 with a stored
            // value of 990 gives 11. This value decides below whether repeated filter hits lead to
            // a mute or a ban.
            int elapsedSeconds = Convert.ToInt32(Math.Ceiling(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - habbo.GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH()));

            // Every message reaching this point is logged with user id, room value and time before
            // filtering, so blocked messages are recorded too.
            game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF().PCDGJGLCPOJHLBHGKENPFPAJDIAMIEFBABCM(new KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE(habbo.GetId(), room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, message, HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()));

            // Users with word_filter_override skip both the blocking check and the later text
            // rewrite.
            if (!habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("word_filter_override"))
            {
                string bannedWord;
                if (game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().KPGOMHLCMIBGKOEFNOFGAKLNLPOIEHLBALFB(message, session, out bannedWord, false))
                {
                    // A filter hit increments the user's counter and echoes the message, marked
                    // with a trailing [!], only back to the sender.
                    habbo.JMDKKGOCGHNHLILKBHJMAFHHOODCNCMLKFPN(habbo.AFMIOGNLFICOAEEDGCFPLMMMDAFFLNGPDGHK() + 1);
                    session.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "@rojo@" + message + " [!]", 0, 0));

                    // The limit is 5 when the value read is zero or less, and 7 otherwise. The
                    // warning branch starts one below the limit, so with limit 5 the fourth and
                    // later hits show the counter text.
                    int warningLimit = habbo.CEFBLANKAGCBFFEAGFHIHGCBAEKDKCAMOCNE() <= 0 ? 5 : 7;

                    if (habbo.AFMIOGNLFICOAEEDGCFPLMMMDAFFLNGPDGHK() > warningLimit - 2)
                    {
                        session.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO(10));
                        session.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "Por favor, móderate. Estamos revisando tu caso. (" + habbo.AFMIOGNLFICOAEEDGCFPLMMMDAFFLNGPDGHK() + "/" + warningLimit + " mute automático)", 0, 1));

                        // The report call and the staff alert run only when the text differs from
                        // the last one stored on the entity. Repeating identical text therefore
                        // raises them once, because the stored text is updated right after.
                        if (message != roomUser.GLELCBADLDINBILAFEHNFLHCIDFJDPGNKDHD)
                        {
                            game.PABBFEIPIDPCJJGGOHGPKOJHFEIOGCLOMAPJ().HGENBFGMJGAIHGOCMOHHOADBBJCFMILNEGPN(null, 9, 3, habbo.GetId(), "Está publicando o usando una palabra contenida en el filtro", habbo.LAMAKJFGCKOIMNAIPALDJGFPLJJDBFFJCCJK());
                            game.OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("icon_cfh", "Hay nuevas alertas en espera.", "BUBBLE", "", ""), "mod_tickets");
                        }

                        roomUser.GLELCBADLDINBILAFEHNFLHCIDFJDPGNKDHD = message;
                    }
                    else
                    {
                        session.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "El mensaje no se entregó por: links de holos/retros", 0, 1));
                    }

                    habbo.NLODGBDFBKPJOIPMPPMHMPMPPALPBGAFIJFN();

                    // Below the limit, handling ends here; at or above it the user is either muted
                    // or banned, depending on elapsedSeconds.
                    if (habbo.AFMIOGNLFICOAEEDGCFPLMMMDAFFLNGPDGHK() < warningLimit)
                    {
                        return;
                    }

                    // When at least 1800 seconds have passed, the user gets a 300-second mute,
                    // written to the database and applied in memory, and the counter is reset to
                    // 0. A shorter gap leads to the ban below instead.
                    if (elapsedSeconds >= 1800)
                    {
                        int muteSeconds = 300;
                        using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                        {
                            dbClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA("UPDATE `users` SET `time_muted` = '" + muteSeconds + "' WHERE `id` = '" + habbo.GetId() + "' LIMIT 1");
                        }

                        habbo.JMDKKGOCGHNHLILKBHJMAFHHOODCNCMLKFPN(0);
                        habbo.AGBNCPKDACGMMFGOMFFCMLPGKOKBDJNJNCED(muteSeconds);
                        session.SendMessage(new GGJJILMJGEAMNCCPKCCCCKGGGIIJCEPHLPBG.MNDDDPFIONCELDKEBJOGKFAJGKNEDKKLIDDO(muteSeconds));
                        return;
                    }

                    // The ban length passed is 2147483647, the largest int, given as a double.
                    game.GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ().PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF("Sistema", IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Username, habbo.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), "Links de holos/retros (" + message + ")", 2147483647d);
                    game.OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("banned", habbo.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " ha sido baneado automáticamente por links de holos/retros:\n" + message, "BUBBLE", "", ""), 0, 5);
                    session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(1);
                    return;
                }

                // Messages that pass the filter check are still rewritten by the filter before
                // anyone sees them.
                message = game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(message);
            }

            // The first event is reported for every delivered message; the room-chat event is
            // reported only when the range-3 check on the entity returns true.
            game.MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.SocialChat, 0, message);

            if (room.GetRoomUserManager().LLGPLGELOFIFGOANOLEICMNNMGBKKOJDJAAO(roomUser, 3))
            {
                game.MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.RoomChat, 0, message);
            }

            // A value above -1 names a bot that speaks in the user's place. If that bot is not
            // found, the sender is told and nothing is spoken.
            if (habbo.NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH() > -1)
            {
                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI controlledBot = room.GetRoomUserManager().AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(habbo.NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH());
                if (controlledBot == null)
                {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Controller not found", 1);
                }
                else
                {
                    controlledBot.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(message, false, 0);
                }
            }
            else
            {
                // Otherwise the user speaks with the stored colour and the shout flag passed in.
                roomUser.LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(roomUser.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA, message, shout);
            }

            // Runs for every delivered message, bot-spoken ones included, using range 3 and the
            // final filtered text.
            room.GetRoomUserManager().ProcessTilesInRange(roomUser, 3, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.UserSays, 0, message);
        }
    }
}
