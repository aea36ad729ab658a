/*
 * Drives a bot in a room along two paths: one reacts to chat from nearby users, the other runs
 * once per tick to speak, move and teleport. Chat handling looks up a reply row from the bot's
 * settings and the message text. It answers by saying, shouting or whispering with {username}
 * filled in, and may apply a random effect from that row to the speaker. The tick method keeps
 * three counters side by side: a speech countdown, a two-tick teleport sequence and a randomized
 * action countdown that gates the movement-mode switch. _lastMessage is shared between the paths:
 * chat sets it to block an immediate repeat, and the tick clears it whenever the speech or action
 * countdown runs out.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using IMCDMPLALKIBBJAODAICKCEHOFBEBGEMJOEB;

namespace IMCDMPLALKIBBJAODAICKCEHOFBEBGEMJOEB
{
    internal class HELLLAFGFKFLPDCCMCBJMJJNMNLJEBHKNDOH : IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF
    {
        /// <summary>
        /// Used only to vary the seed of the action timer's random generator, so bots with
        /// different ids get different seeds even within the same millisecond.
        /// </summary>
        private readonly int _virtualId;
        /// <summary>
        /// Ticks left before the next movement action; reloaded with a value from 30 to 59 after
        /// each action.
        /// </summary>
        private int _actionTimer;
        /// <summary>
        /// Ticks left before the next automatic line; reloaded as twice the configured interval.
        /// </summary>
        private int _speechTimer;
        /// <summary>
        /// Ticks to wait, while _teleportState is 1, before the teleport move runs.
        /// </summary>
        private int _teleportDelay;
        /// <summary>
        /// Last chat text that got an answer; the same text is ignored until a timer expiry clears
        /// this.
        /// </summary>
        private string _lastMessage;
        /// <summary>
        /// 1 while a teleport is pending, 0 otherwise.
        /// </summary>
        private int _teleportState;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HELLLAFGFKFLPDCCMCBJMJJNMNLJEBHKNDOH(int virtualId)
        {
            this._virtualId = virtualId;
        }
        /// <summary>
        /// Empty override, so calling it has no effect; the two overrides after it are empty as
        /// well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CCGCMHCPMJHEDEGJIPLILIOKGLPFPKLNGHKI()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LEEFOJMEFAJFLCJADCOBAMIPBHJNOGGJGBKK(bool e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void KNLAOHCADFJEFOCPHILCFAFOGFDCMEINPPAN(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void IJBNAKFCMFKGLCJFFDJLNNENJOMKEHONPJAP(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, string m)
        {
            // Ignores events that lack a speaker, a client or the client's user object, since the
            // reply's username is read through that chain.
            if (e == null || e.GetClient() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            // Skips the speaker when the value computed from the bot's and the speaker's
            // coordinates exceeds 4. Also skips text equal to the last answered text, so a
            // repeated phrase gets one answer until the tick clears _lastMessage.
            if (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) > 4 || m == this._lastMessage)
            {
                return;
            }

            // Looks up a reply row for this bot's settings entry and the exact text; no row means
            // the bot does not answer.
            BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK.IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE localMessageRow = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().JOCLJDMMLGGLINBKEPOCKFGOOOLNBHJDJKPF().LJLABIGPDFNKLKBIMPDGCILJLGPIOEDIINPI(MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI().EALPCOOADKCGAFJONMEHJMEAJACLAAPBAIEL, m);
            if (localMessageRow == null)
            {
                return;
            }

            // Recorded only after a row is found, so text with no match never blocks a later
            // matching message.
            this._lastMessage = m;
            string username = e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
            // Compared in lowercase, so a type of "Shout" behaves like "shout". Any other type
            // sends no text but still reaches the effect step below.
            string responseType = localMessageRow.JOALACFNNMJGOGPPKGEABFMGAHLOBIGAKNOH().ToLower();
            if (responseType == "say")
            {
                // False marks normal speech; the shout branch passes true with the same text.
                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(localMessageRow.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED().Replace("{username}", username), false, 0);
            }
            else if (responseType == "shout")
            {
                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(localMessageRow.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED().Replace("{username}", username), true, 0);
            }
            else if (responseType == "whisper")
            {
                // A whisper is sent only to the speaking user's client, not to the room.
                e.GetClient().SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, localMessageRow.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED().Replace("{username}", username), 0, 0));
            }

            List<int> effects = localMessageRow.PGDEKLEEKFFFHBAPKOKBFDDIFFAAPPGLPCII();
            if (effects.Count > 0)
            {
                // The upper bound is Count - 1, so with three effects the chosen index is 0, 1 or
                // 2.
                e.CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(effects[Quantum.Core.Util.RandomUtil.NextInclusive(0, effects.Count - 1)]);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CDECJDIKOBLOPCPNBIGECJCGKABNDJBCEILA(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, string m)
        {
            // Handled exactly like the other chat entry point, with the same position, repeat and
            // lookup checks.
            AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(e, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void FHBKLEIODOODJINAEGCMNGOFLLAANBCLFOEF()
        {
            IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM habboSettings = MMGEAFFCHEDNBHJJENPFGCKJJDJHBEHGKOPI();
            // Without settings the bot does nothing this tick, and no timer advances.
            if (habboSettings == null)
            {
                return;
            }

            // The speech countdown runs every tick, independent of the action-timer gate further
            // down.
            if (this._speechTimer > 0)
            {
                this._speechTimer--;
            }
            else
            {
                // Clearing here lets a user repeat the last answered phrase once each speech cycle
                // ends.
                this._lastMessage = string.Empty;
                // Speaks only when lines exist and the flag is set; the timer below is reloaded
                // either way.
                if (habboSettings.LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG.Count > 0 && habboSettings.ONDHBEHCJJPNADDMLCLMPAKGJDKBCBFOAIBG)
                {
                    OGHHDEOKOAKFACPECLLBMDOKIOALOJDBOBJN.LIANBMAANDNFNEEILLGFELDDCPLGNCJGMHFG speech = habboSettings.AGJJLEFGLPOEKHIMECPMBCILGBMODAMMFPKO();
                    string randomLine = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(speech.ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC);
                    GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(randomLine, false, habboSettings.MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA());
                }

                // The interval is doubled into ticks: a setting of 7 gives 14 ticks before the
                // next line.
                this._speechTimer = habboSettings.CFEBCFOMKANLDFDMFFGOJBBEMHMBFPKFMEIL * 2;
            }

            // Second phase of a teleport started by the teleport mode on an earlier tick.
            if (this._teleportState == 1)
            {
                if (this._teleportDelay > 0)
                {
                    this._teleportDelay--;
                }
                else
                {
                    // Target comes from the map method called with false, the same call freeroam
                    // uses when it has neither a home step nor a followed user.
                    System.Drawing.Point teleportTarget = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap().HKBELNHBNBHHMGNDOJODINEDGFGOBCCNBPKH(false);
                    // Passes 0 to the method that was given 108 when the teleport began, then sets
                    // the flag and moves to the target.
                    GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                    this._teleportState = 0;
                    GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE = true;
                    GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(teleportTarget.X, teleportTarget.Y);
                }
            }

            // Everything below runs only after the action countdown reaches zero; otherwise the
            // tick uses up one count and ends here.
            if (this._actionTimer > 0)
            {
                this._actionTimer--;
                return;
            }

            this._lastMessage = string.Empty;

            // The mode is matched in lowercase. stand, specified_range and unknown modes take no
            // action but still reload the action timer.
            switch (habboSettings.FBEFJFCPKFGKNOAMAJPJLDAAAINNCPOJDHAL.ToLower())
            {
                case "stand":
                case "specified_range":
                    break;

                case "freeroam":
                    {
                        // When this check holds, the bot acts only once it reports being at the
                        // settings' point. It then clears the flag and the point, and walks to the
                        // point the settings return afterwards.
                        if (habboSettings.KBOFLLFFBILOLLMDALDICAGKIEGHBNKMCGKH())
                        {
                            if (GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() == habboSettings.LAKOPJDJLPLAABBPFDKIGLFIDKAFEFKAHKFN())
                            {
                                habboSettings.AJOJNNICEEPLJAFKBELOICHMGENHFBFKHALG(false);
                                habboSettings.DCPBJNAFMLFOGNMHLJIBMFCEBHMNLHGEAHNM(default(System.Drawing.Point));
                                System.Drawing.Point home = habboSettings.LAKOPJDJLPLAABBPFDKIGLFIDKAFEFKAHKFN();
                                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(home.X, home.Y);
                            }
                        }
                        else if (habboSettings.INPIPOKLAAHDLKOCJCKABBDBACEAHNAKGKJK() > 0)
                        {
                            // A positive id means a user to follow; it is looked up in the room's
                            // user manager.
                            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI followedUser = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboSettings.INPIPOKLAAHDLKOCJCKABBDBACEAHNAKGKJK());
                            if (followedUser == null)
                            {
                                // The followed user was not found: the id is set to 0, so later
                                // actions fall through to the other branches.
                                habboSettings.IJHNHGKHEDNFDLBMIELJOEOAEOALCDEOKDNB(0);
                                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
                            }
                            else
                            {
                                System.Drawing.Point point = new System.Drawing.Point(followedUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, followedUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                                // Aims for the tile next to the user based on rotation: 0 gives
                                // Y-1, 2 gives X+1, 4 gives Y+1 and 6 gives X-1. Any other
                                // rotation keeps the user's own tile. A user at (5,5) with
                                // rotation 2 gives (6,5).
                                switch (followedUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC)
                                {
                                    case 0:
                                        point.Y--;
                                        break;

                                    case 2:
                                        point.X++;
                                        break;

                                    case 4:
                                        point.Y++;
                                        break;

                                    case 6:
                                        point.X--;
                                        break;
                                }

                                GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(point);
                            }
                        }
                        else if (habboSettings.GLMEACFLILCCEMDCJPEGJBIGOCMLCODAFDLM() == 0)
                        {
                            // Walks to a point chosen by the map only when this value is 0; any
                            // other value leaves the bot where it is.
                            System.Drawing.Point p2 = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetGameMap().HKBELNHBNBHHMGNDOJODINEDGFGOBCCNBPKH(false);
                            GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(p2.X, p2.Y);
                        }

                        break;
                    }

                case "teleport":
                    {
                        // Starts a teleport by passing 108 now and arming the second phase. With a
                        // delay of 1, the move happens two ticks later: one tick counts the delay
                        // down and the next runs it.
                        GJAANGNBGLHMAFDHJGGNLDKLPJEHADGKBIPN().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(108);
                        this._teleportState = 1;
                        this._teleportDelay = 1;
                        break;
                    }
            }

            // The seed is (Millisecond + _virtualId) ^ 2, because + binds tighter than XOR. For
            // example, 500 ms and id 3 give 503 ^ 2 = 501. Next(30, 60) returns 30 to 59 ticks.
            this._actionTimer = new System.Random(System.DateTime.Now.Millisecond +
                this._virtualId ^ 2).Next(30, 60);
        }
    }
}
