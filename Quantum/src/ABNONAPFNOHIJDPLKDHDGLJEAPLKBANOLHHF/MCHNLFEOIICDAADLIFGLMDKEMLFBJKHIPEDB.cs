/*
 * Handles a trade request by running a fixed chain of checks on the requesting session, its room
 * and a target room user. It either returns silently, sends a single reply carrying a numeric
 * code, or passes both room users to room.LPAIHDOMMLDIAAEMJBCDDLEFOAGIAFMOFCCF. The value
 * habbo.GGEFMFFHKKLGDHJBFKKCAFPPDAIKLFKPBPBG is the one piece of state the handler both reads and
 * writes: it is read for the cooldown and written only once every check has passed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF
{
    class MCHNLFEOIICDAADLIFGLMDKEMLFBJKHIPEDB : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MCHNLFEOIICDAADLIFGLMDKEMLFBJKHIPEDB()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        //
        // Summary:
        //     Called when a player asks another player in the same room to trade. Sends an
        //     error code to the requesting player when one of the checks fails, otherwise
        //     starts the trade between both room users.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // Each early return up to the room flag check sends nothing back, so the requester
            // gets no reply in those cases.
            if (session == null)
            {
                return;
            }

            var habbo = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (habbo == null)
            {
                return;
            }

            // The room is only used when the lookup returns true; a false result ends the request
            // before the out value is read.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(habbo.BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            var user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habbo.GetId());
            if (user == null)
            {
                return;
            }

            if (room.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                return;
            }

            if (habbo.BBKKDOHINNDBLDBLMFPDHJCGLIAGKAOAKLLL(true))
            {
                return;
            }

            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().GetBool("trading_enabled") || HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.ShutdownStarted)
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(1, ""));
                return;
            }

            // Cooldown: a request made 5 seconds after the stored time gives 5 <= 7 and is refused
            // with code 9, while one made after 8 seconds passes. Refused attempts do not reset
            // the stored time.
            if ((DateTime.Now - habbo.GGEFMFFHKKLGDHJBFKKCAFPPDAIKLFKPBPBG).TotalSeconds <= 7)
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(9, ""));
                return;
            }

            // Any PetId of 0 or higher is refused; only values of -1 or lower pass.
            if (habbo.PetId > -1)
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(10, ""));
                return;
            }

            // The packet integer is read only at this point, after all earlier checks. A null
            // target, the requester themself, or a target with no client or no client object all
            // give code 4, and the target name is added only when a target was found.
            var target = room.GetRoomUserManager().AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(packet.PopInt());
            if (target == null || target == user || target.GetClient() == null || target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(4, target == null ? "" : target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()));
                return;
            }

            // Holders of the room_trade_override right skip both room-setting checks below.
            if (!habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("room_trade_override"))
            {
                // When JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH is 1, the room call with (session,
                // false, true) must return true. When it is 0, only the user whose id equals
                // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG may trade. Any other value passes.
                if (room.JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH == 1 && !room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true))
                {
                    session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(6, ""));
                    return;
                }

                if (room.JCKLDBEHOGHDMPOBGEFJHLBGCMAMFAPEAPEH == 0 && room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != habbo.GetId())
                {
                    session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(6, ""));
                    return;
                }
            }

            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().GetBool("trade_emailverify_enabled") && !habbo.EGMKDMCCMPDNOAELPHJMAIHJPHMJAIGANGAA)
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(11, ""));
                return;
            }

            // The same check runs on both sides: the requester gets code 7, and the target case
            // gets code 8 with the target's name.
            if (user.IKFPOOOEGOEDBOLBABENOMHBMGHMOOENBIIL())
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(7, ""));
                return;
            }

            if (target.IKFPOOOEGOEDBOLBABENOMHBMGHMOOENBIIL())
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(8, target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()));
                return;
            }

            // For the target, any positive value refuses the trade whatever the current time. For
            // the requester, the value must also be later than the current Unix time, so a value
            // of 1000 at time 2000 blocks the target but not the requester.
            if (target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FBFOGCNHPGMJPGGMKGPMHBAKBNJBHBDLJJFH() > 0)
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(4, target.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()));
                return;
            }

            // The first test rules out zero and negative values before comparing with the current
            // timestamp.
            if (habbo.FBFOGCNHPGMJPGGMKGPMHBAKBNJBHBDLJJFH() > 0 && habbo.FBFOGCNHPGMJPGGMKGPMHBAKBNJBHBDLJJFH() > HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp())
            {
                session.SendMessage(new FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP.IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(2, ""));
                return;
            }

            var clientManager = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
            // When this condition holds and the requester lacks fuse_dev, no code is sent and no
            // trade starts. Instead, each session returned for this one is logged with a
            // disconnect message and passed to PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1).
            if (clientManager.DOCOPPPENGGAJALLPDPNGJKNKDGCDJOONDPA(session) && !habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_dev"))
            {
                // Iterating by hand in try/finally disposes the enumerator even if logging or the
                // call on a session throws, just as a foreach would.
                IEnumerator<KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN> enumerator = clientManager.KGNCACPGHKHPFEBBFKBNFPBIKCCEFKJEJNHA(session).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN clone = enumerator.Current;
                        HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ().HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK(clone.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), " disconnected while opening trading with clone ");
                        clone.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
                return;
            }

            // The stamp is written before the trade starts, which feeds the 7-second check on the
            // next request.
            habbo.GGEFMFFHKKLGDHJBFKKCAFPPDAIKLFKPBPBG = DateTime.Now;
            // The requester is passed first and the target second.
            room.LPAIHDOMMLDIAAEMJBCDDLEFOAGIAFMOFCCF(user, target);
        }
    }
}
