/*
 * Runs one room's freeze match: it starts and ends rounds, throws and explodes balls, applies hits
 * and power-ups, and counts down frozen or shielded players. Items are registered into three
 * id-keyed maps, exit items, ball tiles and breakable blocks, which the start, end, explosion and
 * pickup paths read. The shared _gameStarted flag gates throws, pickups and the shield granted on
 * thaw, and it flips before any other work in both start and end. An explosion walks the map
 * outward from the ball tile and hits any player standing there. It then reveals or changes the
 * items it reached and sends them all to the room in one message. A player who runs out of lives
 * leaves their team, and ending the match removes every team member who is not on the winning
 * team.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC
{
    public class DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE
    {
        /// <summary>
        /// Room the match runs in; every map lookup, team change, score and message goes through
        /// it, so it must be non-null for most methods to work.
        /// </summary>
        private readonly FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        /// <summary>
        /// True between a successful start and the next end; throws, pickups and the post-thaw
        /// shield are ignored while it is false.
        /// </summary>
        private bool _gameStarted;
        /// <summary>
        /// Block items keyed by their id; CMDNKILIHHBJGMPPGHAFKHPJKNEGGOPNGIND resets them at start
        /// and EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA scans them for pickups.
        /// </summary>
        private readonly ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _freezeBlocks;
        /// <summary>
        /// Ball tile items keyed by id; each tile's owner field is counted when a throw checks the
        /// player's ball limit.
        /// </summary>
        private readonly ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _freezeTiles;
        /// <summary>
        /// Exit items keyed by id; their count decides whether players get normal lives, and a
        /// random one receives eliminated players.
        /// </summary>
        private readonly ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _exitTeleports;

        public DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) : base()
        {
            _room = room;
            _gameStarted = false;
            _exitTeleports = new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            _freezeTiles = new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            _freezeBlocks = new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
        }

        /// <summary>
        /// Returns the live dictionary itself, so callers see and can change the same entries the
        /// match uses.
        /// </summary>
        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> FANPBHADGPHKBEMIPFAHJICBKCMLDEBLPBNC()
        {
            return _exitTeleports;
        }

        public void NIIENHBGNHONMADKLLOHDPEIJLJEIOBEKBLD(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            // TryAdd keeps the first item for a given id; registering a second item with the same
            // id is silently ignored.
            _exitTeleports.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
        }

        public void OFCBJEFILCEDLCBGIDDPEEEJGIPJPNCLNFAA(int itemId)
        {
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
            // Removing an id that was never added does nothing.
            _exitTeleports.TryRemove(itemId, out removed);
        }

        /// <summary>
        /// Same duplicate rule as the exit map: a repeated id keeps the earlier tile.
        /// </summary>
        public void IHBKKFMMKKBABMGHOMPJHAMFBPLBHLNPALLL(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            _freezeTiles.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
        }

        public void HHLAMBKGECLNKJCKKPNIFOFCCDOHEMHOMONF(int itemId)
        {
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
            _freezeTiles.TryRemove(itemId, out removed);
        }

        /// <summary>
        /// Blocks registered here are only touched by start resets and pickups, not by explosions,
        /// which find blocks through the map.
        /// </summary>
        public void JKECGEPNMICNMHAGODNDDPCCPFAMIHJNKCOC(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            _freezeBlocks.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
        }

        public void OJIFPMPAOBOOGAAAIHIBOBCHCPKFBCCDGOED(int itemId)
        {
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
            _freezeBlocks.TryRemove(itemId, out removed);
        }

        /// <summary>
        /// Picks a random registered exit, or null when none exist; the values are copied to a list
        /// on each call so the index stays valid while the dictionary changes.
        /// </summary>
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NDIEDKAEEKIINBHDDCJCLNBEMIIFIJLFPNPJ()
        {
            if (FANPBHADGPHKBEMIPFAHJICBKCMLDEBLPBNC().Count == 0)
                return null;
            // The upper bound passed is Count - 1, so with a single exit both bounds are 0 and
            // that exit is chosen.
            return FANPBHADGPHKBEMIPFAHJICBKCMLDEBLPBNC().Values.ToList()[HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetRandomNumber(0, FANPBHADGPHKBEMIPFAHJICBKCMLDEBLPBNC().Count - 1)];
        }

        /// <summary>
        /// Maps a player's freeze state to the tile state string written on a throw; power-up 5
        /// overrides the range checks entirely.
        /// </summary>
        public int GKJFKMPBFNJGOEBPONEJPDBBMFPDMAEEMKOE(FreezePlayerState freezeData)
        {
            if (freezeData.PowerUp == (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)5)
                return 6000;
            // Range 8 or more gives 3000; the test is strictly greater than 7.
            if (freezeData.Range > 7)
                return 3000;
            // Range 7 falls here because the test above needs more than 7, so 7 gives 1000, as do
            // ranges below 5.
            if (freezeData.Range < 5 || freezeData.Range >= 7)
                return 1000;
            // Only ranges 5 and 6 reach this line, for example range 6 gives 2000.
            return 2000;
        }

        /// <summary>
        /// Starts a match; calling it again while a match runs returns at once, so players and
        /// blocks are not reset twice.
        /// </summary>
        public void FHHEDGJGMKOFFJIIDBHEHOFDGPCOBAEKFJKH()
        {
            if (_gameStarted)
                return;

            // Players are reset before the flag is set; ResetPlayers does not read the flag, so
            // the order only matters for code it calls.
            ResetPlayers();
            CMDNKILIHHBJGMPPGHAFKHPJKNEGGOPNGIND();
            // Set before exits are updated so that anything reacting to the exit updates sees the
            // match as running.
            _gameStarted = true;

            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF exit in _exitTeleports.Values)
            {
                // Exits get state "1" while running; the end path writes "0" back.
                exit.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                exit.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            }

            // Gates are refreshed once after all exits change rather than per exit.
            _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().UpdateGates();
        }

        /// <summary>
        /// Ends a match; userTriggered true skips only the final room trigger call, everything else
        /// runs the same.
        /// </summary>
        public void JIJHHAFFMFLPCFPECPAMONFLFCFKLHJCDOGA(bool userTriggered = false)
        {
            if (!_gameStarted)
                return;

            // Cleared first so that a nested call, such as FreezeUser finding one team left,
            // returns early instead of ending the match twice.
            _gameStarted = false;
            _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().ResetTeamItems();
            _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().JIJHHAFFMFLPCFPECPAMONFLFCFKLHJCDOGA();

            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF exit in _exitTeleports.Values)
            {
                exit.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                exit.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
            }

            // The winning team is read after team items are reset and ended, so it reflects
            // whatever those calls leave in place.
            EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP winningTeam = _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().GetWinningTeam();

            // One exit is chosen up front and every eliminated player is sent to that same exit.
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF exitTeleport = null;
            if (FANPBHADGPHKBEMIPFAHJICBKCMLDEBLPBNC().Count > 0)
                exitTeleport = NDIEDKAEEKIINBHDDCJCLNBEMIIFIJLFPNPJ();

            foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in _room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                // A winning team of 0 matches nobody, so in that case every player with a team
                // takes the removal branch below.
                if ((int)winningTeam != 0 && user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == winningTeam)
                {
                    user.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();
                    user.ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO = 0;
                    // The room message goes out even for winners without a client; only the
                    // achievement and progress calls below need one.
                    _room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 1), false);

                    if (user.GetClient() == null)
                        continue;

                    HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(user.GetClient(), "ACH_FreezeWinner", 1, false);
                    HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(user.GetClient(), (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)80, 1, "");
                    HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(user.GetClient(), (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)79, 1, "");
                    continue;
                }

                // Players with no team, spectators for example, are left where they are.
                if ((int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0)
                    continue;

                // Losers leave their team before being teleported, so their team is already 0 when
                // they arrive at the exit.
                RemoveUserFromTeam(user);

                if (exitTeleport != null)
                    _room.GetGameMap().GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI(user, exitTeleport, true);

                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(user.GetClient(), (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)79, 1, "");
            }

            if (userTriggered)
                return;

            // Fires room trigger 8 with no user, only when the end did not come from a user
            // action.
            _room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)8, null);
        }

        /// <summary>
        /// Takes a player out of their team and clears their effect; the early return leaves
        /// players for whom the boolean check is true untouched.
        /// </summary>
        private void RemoveUserFromTeam(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            if (user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                return;

            _room.NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM().RemoveUser(user);
            // Effect -1 clears the team effect the player had during play.
            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(-1);
            user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = (EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)0;
        }

        /// <summary>
        /// Runs one countdown step for a player; nothing happens unless they are frozen or
        /// shielded, and the counter only acts when it reaches 0 or below.
        /// </summary>
        public void MGGKEPOOMLNGMMNBJAPOLCFBMIJBHLGJPDHK(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB == null)
                return;

            if (!user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Frozen && !user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.ShieldActive)
                return;

            // Each call lowers the counter by one, so a counter of 10 needs ten calls before the
            // state changes.
            user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.FreezeCounter--;
            if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.FreezeCounter > 0)
                return;

            // An active shield is checked first: when it expires the player goes back to the
            // effect at team value plus 39, and a frozen flag set alongside is left for a later
            // call.
            if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.ShieldActive)
            {
                user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.ShieldActive = false;
                user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(Convert.ToInt32(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL) + 39);
                return;
            }

            // A counter that runs out while neither shielded nor frozen cannot reach here, so this
            // only guards the shield branch having returned already.
            if (!user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Frozen)
                return;

            // Unfreezing clears the user flag and the freeze state together so the player can move
            // again.
            user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG = false;
            user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Frozen = false;

            // A thawed player with lives left gets a 10-step shield using the effect at team value
            // plus 48, but only while the match is running; after the end they just thaw.
            if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives > 0)
            {
                if (!_gameStarted)
                    return;

                user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(Convert.ToInt32(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL) + 48);
                user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.ShieldActive = true;
                user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.FreezeCounter = 10;
                return;
            }

            // With no lives left the player is removed from their team even though FreezeUser may
            // already have done so; RemoveUserFromTeam resets them again.
            RemoveUserFromTeam(user);

            // Without exits the eliminated player stays in place.
            if (_exitTeleports.Count <= 0)
                return;

            _room.GetGameMap().GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI(user, NDIEDKAEEKIINBHDDCJCLNBEMIIFIJLFPNPJ(), true);
        }

        /// <summary>
        /// Resets every registered block at match start, skipping any block for which the map check
        /// at its two coordinates returns true.
        /// </summary>
        public void CMDNKILIHHBJGMPPGHAFKHPJKNEGGOPNGIND()
        {
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF block in _freezeBlocks.Values)
            {
                if (_room.GetGameMap().AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(block.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), block.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                    continue;

                // State "0" plus the update flag and the two calls push the reset block back to
                // the room and the map.
                block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
                block.UpdateNeeded = true;
                block.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
                _room.GetGameMap().MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(block, false);
            }
        }

        /// <summary>
        /// Checks whether a player standing somewhere can collect a revealed power-up; only running
        /// matches, team members and players with freeze state qualify.
        /// </summary>
        public void EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            if (!_gameStarted)
                return;

            if ((int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0)
                return;

            if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB == null)
                return;

            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF block in _freezeBlocks.Values)
            {
                // A block is a match when its AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN value equals
                // the player's.
                if (block.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() != user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                    continue;

                // Blocks whose power-up is 0 have nothing to collect, including ones already
                // picked up.
                if ((int)block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD == 0)
                    continue;

                // Only the first matching block is collected per call, then the method returns.
                PickUpPowerUp(block, user);
                return;
            }
        }

        /// <summary>
        /// Prepares every team member for a new match and seeds team scores.
        /// </summary>
        private void ResetPlayers()
        {
            _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().ResetScores();

            // Only whether an exit exists matters here; the random choice itself is discarded.
            bool hasExit = NDIEDKAEEKIINBHDDCJCLNBEMIIFIJLFPNPJ() != null;

            foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in _room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                // Players without a client are skipped entirely, so they keep their old freeze
                // state and add no points.
                if (user.GetClient() == null)
                    continue;

                if ((int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0)
                    continue;

                if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB == null)
                    continue;

                user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Reset();

                // Without an exit there is nowhere to send eliminated players, so lives are set to
                // 99999, effectively never running out.
                if (!hasExit)
                    user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives = 99999;

                // Each qualifying player adds 40 points to their team, so a team of three starts
                // at 120 after ResetScores.
                _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().AddPointsToTeam(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL, 40, false);
                user.GetClient().SendMessage(new LAIABBDJAJDAIEDFKLDFODOIAOAJHNCMLBDF.LFNDGHOJBFBAECDHFGNOFCNKKLFBNKCJIOIL(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives));
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(user.GetClient(), (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)78, 1, "");
            }
        }

        /// <summary>
        /// Throws a ball onto a tile for a player; the throw is refused when the match is not
        /// running, the player is frozen or their ball limit is reached.
        /// </summary>
        public void BFAOCHMICNJJJLJKPOJGPIJOJDHJEGEDECFJ(FreezePlayerState freezeData, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF tile)
        {
            if (!_gameStarted)
                return;

            if (freezeData.Frozen)
                return;

            int activeBalls = 0;
            // Active balls are counted by scanning every tile for this player's id in the owner
            // field, so the limit covers all their tiles on the map.
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF freezeTile in _freezeTiles.Values)
            {
                if (freezeTile.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL == user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                    activeBalls++;
            }

            // With Balls 2 and two tiles already owned by the player, activeBalls is 2 and the
            // throw is dropped.
            if (activeBalls >= freezeData.Balls)
                return;

            // The tile state comes from GKJFKMPBFNJGOEBPONEJPDBBMFPDMAEEMKOE, for example range 5
            // without power-up 5 gives "2000".
            tile.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = GKJFKMPBFNJGOEBPONEJPDBBMFPDMAEEMKOE(freezeData).ToString();
            tile.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
            // The tile keeps the thrower's power-up and range so
            // KIBDLNBBHHBMPJOPMJKKNHMAOAIOKHFHGHPD can use them later without the player.
            tile.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = freezeData.PowerUp;
            tile.OOOGINKABPJCLIJLJGFDGLHJMEEHIIHAMJNK = freezeData.Range;
            tile.FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 4;
            tile.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
            tile.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            // The carried power-up is spent by one throw; the next throw uses power-up 0 unless a
            // new one is collected.
            user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.PowerUp = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)0;
        }

        /// <summary>
        /// Explodes a ball tile using the power-up and range stored on it when it was thrown.
        /// </summary>
        public void KIBDLNBBHHBMPJOPMJKKNHMAOAIOKHFHGHPD(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF tile)
        {
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN powerUp = tile.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD;

            // Power-up 0 gives a plus shape with the tile's range, 2 gives an X shape with that
            // range, and 5 gives both shapes at range 7 whatever the stored range.
            if ((int)powerUp == 0)
            {
                items = GetCrossItems(tile.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), tile.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), tile.OOOGINKABPJCLIJLJGFDGLHJMEEHIIHAMJNK, tile.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
            }
            else if (powerUp == (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)2)
            {
                items.AddRange(GetDiagonalItems(tile.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), tile.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), tile.OOOGINKABPJCLIJLJGFDGLHJMEEHIIHAMJNK, tile.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL));
            }
            else if (powerUp == (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)5)
            {
                items.AddRange(GetCrossItems(tile.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), tile.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), 7, tile.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL));
                items.AddRange(GetDiagonalItems(tile.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), tile.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), 7, tile.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL));
            }

            // Other power-up values reach here with an empty list, so only an empty update message
            // is sent.
            HandleExplodedItems(items);
        }

        /// <summary>
        /// Applies an explosion to the reached items, then sends the whole list to the room in one
        /// message, including items whose state did not change.
        /// </summary>
        private void HandleExplodedItems(List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items)
        {
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in items)
            {
                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction = item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
                // Interaction 94, the type ContainsFreezeBlock checks, reveals a power-up;
                // interaction 95, the type ContainsFreezeTile checks, gets state "11000"; any
                // other type is left as is.
                if (interaction != (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)94)
                {
                    if (interaction == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)95)
                        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "11000";
                }
                else
                {
                    RevealPowerUp(item);
                }
            }
            _room.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.KCJDDEECJLMAFDJGCDGHPLFAMNBLDNNKLDDP(items), false);
        }

        /// <summary>
        /// Rolls a number and turns the block into one of six power-up states, or a plain state
        /// when the roll is outside 2 to 7.
        /// </summary>
        private void RevealPowerUp(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF block)
        {
            // Example: a roll of 4 sets state "4000" and power-up 2, while a roll of 1 or 8 to 12
            // gives "1000" and power-up 0.
            int roll = Quantum.Core.Util.RandomUtil.NextInclusive(1, 12);

            switch (roll)
            {
                case 5:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "5000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)5;
                    break;
                case 7:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "7000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)3;
                    break;
                case 4:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "4000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)2;
                    break;
                case 6:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "6000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)4;
                    break;
                case 2:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "2000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)1;
                    break;
                case 3:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "3000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)6;
                    break;
                default:
                    block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1000";
                    block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)0;
                    break;
            }

            // The map call runs once after the switch, whichever branch was taken.
            _room.GetGameMap().GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(block, false);
        }

        /// <summary>
        /// Applies a collected power-up to the player, then marks the block as collected and
        /// reports it.
        /// </summary>
        private void PickUpPowerUp(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF block, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN powerUp = block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD;

            switch (powerUp)
            {
                case (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)1:
                    // Power-up 1 has no upper limit here, so each pickup widens the player's range
                    // by one.
                    user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Range++;
                    break;
                case (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)4:
                    // Power-up 4 raises lives only while they are below 3, adding 10 team points
                    // per life gained; the lives message is sent even when the cap stopped the
                    // increase.
                    if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives < 3)
                    {
                        user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives++;
                        _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().AddPointsToTeam(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL, 10, false);
                    }
                    user.GetClient().SendMessage(new LAIABBDJAJDAIEDFKLDFODOIAOAJHNCMLBDF.LFNDGHOJBFBAECDHFGNOFCNKKLFBNKCJIOIL(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives));
                    break;
                case (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)2:
                // Power-ups 2 and 5 are stored on the player and take effect on their next throw.
                case (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)5:
                    user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.PowerUp = block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD;
                    break;
                case (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)6:
                    user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Balls++;
                    break;
                // Power-up 3 gives a 20-step shield, twice the length of the shield granted after
                // thawing.
                case (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)3:
                    user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.ShieldActive = true;
                    user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.FreezeCounter = 20;
                    user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(Convert.ToInt32(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL) + 48);
                    break;
            }

            // Power-up 0 stops EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA from matching this block
            // again.
            block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD = (FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN)0;
            // Prefixing "1" changes a revealed state into its collected form, for example "4000"
            // becomes "14000".
            block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1" + block.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
            block.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);

            if (user.GetClient() == null)
                return;

            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(user.GetClient(), "ACH_FreezePowerUp", 1, false);
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(user.GetClient(), (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)82, 1, ((int)block.GPAKAPHJEGFGPPNFHDBEMIOBEEJHNANPEGLD).ToString());
        }

        /// <summary>
        /// Freezes the player found at a map point when an explosion reaches it, and credits the
        /// thrower when the hit is on another team.
        /// </summary>
        private void HitUserAt(Point point, int throwerId)
        {
            if (_room == null)
                return;

            // The thrower is looked up by id and may be null if they have left; only the
            // achievement step below needs them.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)_room.GetGameMap().NFDMHFPBDNOKHCKEOOGMNMNPAOBHPIDIALOJ(point);
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI thrower = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)_room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(throwerId);

            if (target == null)
                return;

            // When the target's flag is set and both of their coordinates differ from the point,
            // the hit is ignored.
            if (target.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK && target.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB != point.X && target.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC != point.Y)
                return;

            // Players skipped by the boolean check, players without a team and players without
            // freeze state cannot be hit.
            if (target.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || (int)target.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0 || target.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB == null)
                return;

            if (target.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Frozen)
                return;

            // Frozen and shielded players are immune, which is what the thaw shield and power-up 3
            // rely on.
            if (target.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.ShieldActive)
                return;

            // Credit only goes to a thrower on a different team hitting someone else whose flag is
            // false; self hits and same-team hits still freeze the target.
            if (throwerId != target.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP && thrower != null && thrower.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != target.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL && !target.LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP)
            {
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(thrower.GetClient(), "ACH_EsA", 1, false);
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(thrower.GetClient(), (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)81, 1, "");
            }

            FreezeUser(target);
        }

        /// <summary>
        /// Freezes a hit player, costs them a life and 10 team points, and eliminates them when no
        /// lives remain.
        /// </summary>
        private void FreezeUser(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            if (user == null)
                return;

            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(12);
            user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG = true;
            // Counter 10 sets how many countdown steps MGGKEPOOMLNGMMNBJAPOLCFBMIJBHLGJPDHK needs
            // before the player thaws.
            user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.FreezeCounter = 10;
            user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Frozen = true;
            user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives--;
            // The "mv" status is removed and the user is marked for update so the room sees the
            // player stop.
            user.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("mv");
            user.FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            _room.KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB().AddPointsToTeam(user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL, -10, false);

            // With 3 lives a hit leaves 2, so the player only gets the updated lives message and
            // stays in play.
            if (user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives > 0)
            {
                user.GetClient().SendMessage(new LAIABBDJAJDAIEDFKLDFODOIAOAJHNCMLBDF.LFNDGHOJBFBAECDHFGNOFCNKKLFBNKCJIOIL(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, user.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB.Lives));
                return;
            }

            EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager teamManager = _room.NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM();
            teamManager.RemoveUser(user);
            // The team field is cleared after leaving the team manager so later hits and pickups
            // skip this player.
            user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = (EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)0;

            // When no more than one team is left the match ends as if not user-triggered, so the
            // room trigger also fires.
            if (teamManager.HasAtMostOneTeam())
                JIJHHAFFMFLPCFPECPAMONFLFCFKLHJCDOGA(false);
        }

        /// <summary>
        /// Walks four straight lines from (x, y) and returns up to three items from each reached
        /// point, hitting any player on those points along the way.
        /// </summary>
        private List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetCrossItems(int x, int y, int range, int throwerId)
        {
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>(range * 4);

            // Only the first direction starts at i = 0, so the centre tile is handled once; the
            // other three start at 1. With range 3 at (5,5) the points are (5,5),(6,5),(7,5) then
            // (5,6),(5,7), (4,5),(3,5) and (5,4),(5,3).
            for (int i = 0; i < range; i++)
            {
                Point point = new Point(x + i, y);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                // A direction stops at the first point without a ball tile, before that point is
                // hit or collected.
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                // A point holding a block is still hit and collected, but nothing beyond it in
                // that direction is reached.
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            for (int i = 1; i < range; i++)
            {
                Point point = new Point(x, y + i);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            for (int i = 1; i < range; i++)
            {
                Point point = new Point(x - i, y);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            for (int i = 1; i < range; i++)
            {
                Point point = new Point(x, y - i);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            return items;
        }

        /// <summary>
        /// Walks the four diagonals from (x, y) with the same stop rules as GetCrossItems, hitting
        /// players and collecting up to three items per point.
        /// </summary>
        private List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetDiagonalItems(int x, int y, int range, int throwerId)
        {
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>(range * 4);

            for (int i = 0; i < range; i++)
            {
                Point point = new Point(x + i, y + i);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            for (int i = 0; i < range; i++)
            {
                Point point = new Point(x - i, y - i);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            for (int i = 0; i < range; i++)
            {
                Point point = new Point(x - i, y + i);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            for (int i = 0; i < range; i++)
            {
                Point point = new Point(x + i, y - i);
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> pointItems = GetItemsAt(point);
                if (!ContainsFreezeTile(pointItems))
                    break;
                HitUserAt(point, throwerId);
                items.AddRange(pointItems.Take(3));
                if (ContainsFreezeBlock(pointItems))
                    break;
            }

            return items;
        }

        /// <summary>
        /// Returns the items the map holds at the point; both walkers use it to decide whether a
        /// line continues.
        /// </summary>
        private List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> GetItemsAt(Point point)
        {
            return _room.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(point);
        }

        /// <summary>
        /// True when any item at a point has interaction type 95; the line walkers need this for a
        /// point to be reached at all.
        /// </summary>
        private static bool ContainsFreezeTile(List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items)
        {
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in items)
            {
                if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)95)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when any item at a point has interaction type 94; the line walkers stop just after
        /// such a point.
        /// </summary>
        private static bool ContainsFreezeBlock(List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items)
        {
            foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in items)
            {
                if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)94)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Empties all three registries so no item references remain after this call, then asks the
        /// runtime not to finalize this instance.
        /// </summary>
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
            _freezeBlocks.Clear();
            _freezeTiles.Clear();
            _exitTeleports.Clear();
            GC.SuppressFinalize(this);
        }
    }
}
