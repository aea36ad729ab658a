/*
 * Keeps weekly game scoreboards in memory, one per year, week and game type, reading them from the
 * user_scores table and writing score changes back. Loading builds a board for each game's stored
 * week and starts a timer that fires just after the week beginning at _weekStart ends. Each firing
 * moves the current week forward, then for each game picks winners from the finished week's top
 * entries, hands out rewards and marks the winners in the database. Game scores go to the board
 * for the week held in _weekStart and are saved with REPLACE statements. Several entry points do
 * nothing until loading has finished.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF
{
    public sealed class LMDJHCADBONDIGNIDHJLBBAGIOIDACIPJFOH
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.HabboHotel.Games.Rankings");

        /// <summary>
        /// Holds one scoreboard per key. Loading adds one per game for that game's stored week, and
        /// later lookups add current-week and previous-week boards on demand. Nothing is removed
        /// except by the Clear at the start of a reload.
        /// </summary>
        public List<GameScoreboard> FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF = new List<GameScoreboard>();

        /// <summary>
        /// Every current-week key is built from this value rather than from the clock, so scores
        /// keep landing in the same week until the timer moves it.
        /// </summary>
        private DateTime _weekStart;

        /// <summary>
        /// Replaced on each reschedule, and the old timer is disposed first, so at most one stays
        /// live.
        /// </summary>
        private Timer _resetTimer;

        /// <summary>
        /// Turns true only after every game is loaded and the timer is started. If loading throws,
        /// it stays false and the score methods keep returning early.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Rebuilds the list from the given games. Each game's stored "year/week" string picks
        /// which rows are read, and an empty one falls back to the current week. The string used is
        /// written back to the game, so finalize later compares against it. A string without a
        /// slash, or with non-numeric parts, throws from the index or int.Parse, leaving the list
        /// partly filled, no timer and _loaded false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH games)
        {
            _loaded = false;
            FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF.Clear();
            foreach (GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game in games.PIIHFNPBNFLIJIGAOJBGMBACFEDCIFEIBKAF())
            {
                string week = game.BKFIOHHMNAEACOLIANFDFIJAEBNAOMEEDAON();
                if (string.IsNullOrEmpty(week))
                {
                    week = FormatWeek(DateTime.Now);
                }
                string[] array = week.Split('/');
                GameScoreboard ranking = LoadRanking(int.Parse(array[0]), int.Parse(array[1]), game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
                FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF.Add(ranking);
                game.GAEPNAMJBHJKBDCOPCPBPALLPJPIDCJJJPOO(week);
            }
            // The timer starts only after the list is filled, so its first firing can find every
            // game's board.
            ScheduleReset();
            _loaded = true;
        }

        /// <summary>
        /// Always returns a board for the key. Any exception is swallowed and the board comes back
        /// holding whatever rows Load took in, possibly none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GameScoreboard LoadRanking(int year, int week, string gameName)
        {
            GameScoreboard ranking = new GameScoreboard(new NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC(year, week, Games.GameTypeUtility.StringToGameType(gameName)));
            try
            {
                using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK adapter = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                {
                    adapter.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("SELECT userid,score,winner FROM user_scores WHERE year=@y AND week=@w AND game=@g");
                    adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("y", year);
                    adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("w", week);
                    adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("g", gameName);
                    DataTable dataTable = adapter.KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG();
                    try
                    {
                        ranking.Load(dataTable.Rows);
                    }
                    finally
                    {
                        if (dataTable != null)
                        {
                            dataTable.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
            return ranking;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScheduleReset()
        {
            Timer timer = _resetTimer;
            if (timer != null)
            {
                timer.Dispose();
            }
            _weekStart = Quantum.Core.Util.TimeUtil.StartOfWeek(DateTime.Now, DayOfWeek.Monday);
            // Converts the time left in the week to whole seconds and then milliseconds, clamps it
            // to at least one second, and adds one more second so the callback lands after the
            // boundary. Example: 2.5 days left is 216000 s, giving 216001000 ms. If the boundary
            // has already passed, the result is 2000 ms. A full week, 604800000 ms, stays inside
            // int range.
            int interval = Math.Max(1000, (int)Math.Round((_weekStart.AddDays(7.0) - DateTime.Now).TotalSeconds) * 1000) + 1000;
            // The period equals the due time, but each callback begins by replacing this timer, so
            // the repeat is not relied on.
            _resetTimer = new Timer(OnWeeklyReset, null, interval, interval);
        }

        /// <summary>
        /// Rescheduling comes first, so _weekStart already points at the new week while winners are
        /// chosen. New scores then go to fresh boards, and a game whose stored week is the one just
        /// ended passes finalize's same-week check. Games failing the flag check are skipped, and
        /// one game's exception is logged without stopping the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWeeklyReset(object state)
        {
            ScheduleReset();
            foreach (GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game in HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().PIIHFNPBNFLIJIGAOJBGMBACFEDCIFEIBKAF())
            {
                if (!game.ENFBHPOOEKPBOEFMALIENKBKKPMOMGMJGGIB())
                {
                    continue;
                }
                try
                {
                    BGMIEGECEMIELCPNKBEONFNELEPLMLJKIDIO(game);
                }
                catch (Exception ex)
                {
                    Log.Error("Fail while doing weekly top in game: " + game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA() + " e:" + ex.Message);
                }
            }
            // After all games, one bubble alert with the weekly-top icon key is sent through
            // SendMessage.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("icon_weeklytop", "Los TOP'S semanales han sido reseteados y los ganadores han sido elegidos.", "BUBBLE", "", ""), "");
        }

        /// <summary>
        /// Closes the week a game last recorded. It returns early when that week is still the
        /// current one, or when no loaded board equals the key parsed from it. The game's week is
        /// moved to the current one only after a board is found, so a miss leaves the game to be
        /// tried again on a later call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BGMIEGECEMIELCPNKBEONFNELEPLMLJKIDIO(GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game)
        {
            if (game == null)
            {
                return;
            }
            string currentWeek = FormatWeek(DateTime.Now);
            if (game.BKFIOHHMNAEACOLIANFDFIJAEBNAOMEEDAON() == currentWeek)
            {
                Log.Info("Not finalized");
                return;
            }
            GameScoreboard ranking = CIMOPFEPNGFCPMGGOFBCICJJOEGBKHJMDHIK(ParseKey(game.BKFIOHHMNAEACOLIANFDFIJAEBNAOMEEDAON(), game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA()));
            if (ranking == null)
            {
                return;
            }
            game.GAEPNAMJBHJKBDCOPCPBPALLPJPIDCJJJPOO(currentWeek);
            List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE> list = new List<HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE>(4);
            // Walks the entries from GetTop in order. The entry at position 1 always wins, each
            // other entry gets a random yes/no, and the loop stops once four are chosen. Example:
            // if 2 loses its draw while 3, 5 and 6 win, the winners are 1, 3, 5 and 6, and later
            // entries are never examined.
            foreach (HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE item in ranking.GetTop(10, 0, 0, -1))
            {
                if (item.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED == 1 || Quantum.Core.Util.RandomUtil.NextBoolean())
                {
                    item.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.HCBHJEOGPPFOIEFIHENEDAONNOGMCENPAFEP = true;
                    list.Add(item);
                }
                if (list.Count == 4)
                {
                    break;
                }
            }
            // With no winners, no rewards go out and nothing is written to the database. The
            // game's week was already advanced above.
            if (list.Count == 0)
            {
                Log.Info("No weekly winners for game " + ranking.Owner.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO);
                return;
            }
            foreach (HHJNGBCEHGFFPEIIALLFIIAJPOELCAAMMILE w in list)
            {
                int userId = w.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                Log.Info(string.Concat("Got weekly winner id: ", userId, " game: ", game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA()));
                // Rewards are looked up by game name and finishing position, so each position can
                // get a different set. A failed lookup skips only that winner.
                if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().JPLLHHPFHNBKLIJHLFPJBLMGKMJPCBOCAIND(game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA(), w.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED, out List<GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO> rewards))
                {
                    Log.Info($"No weekly rewards from game {game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA()} and pos {w.GKJJMMGFCEPMBPNEPEBLNALKCHEGFKEIBMED}");
                    continue;
                }
                foreach (GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO reward in rewards)
                {
                    // Creates an item for the winner from each reward, using a last argument
                    // derived from the reward and data fetched for the user id. A null item skips
                    // that reward.
                    FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF rewardItem = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.JKDMACMGADLNJDHFKAJEHFHPFDKGOCIHGLAA.JKGMEHPCAOHLNIJJNPBPDFCFBENDFCMEKMHE(reward.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, 0, userId, reward.OJKBAAHMGNGMMFILMIKGBCMGJOOHNGKONOKD(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(userId)));
                    if (rewardItem == null)
                    {
                        continue;
                    }
                    // This step runs before the online check, so offline winners also get the item
                    // id passed to AddValues.
                    HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().ONDKMGLIDMKEGCFAAAHOOHFLLMGBIAMOOILL().AddValues(userId, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA.KPPABOCGDFDIKOOJLLHBMPDIBMPEMPFBJCFN.EHLOLDPCDIMEEPJJFDIDJBNHLPGPHBHMHOJB, new int[1] { rewardItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO });
                    // The item is passed on only when the client and its object are both non-null.
                    // If that call returns true, a second call follows with false.
                    KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                    if (client == null || client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                    {
                        continue;
                    }
                    if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().IPDONLPGBJIJPKLKLDJFJOPJAJNAMOABOMNG(rewardItem))
                    {
                        client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().PANDLGHCLDJGDALECKMMJFAEBLCHMCJEAHFI(false);
                    }
                }
            }
            using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK adapter = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
            {
                // The winner ids are ints joined into the IN list. Year and week come from the
                // finished board's key, so only that week's rows are flagged. The second statement
                // stores the current week as the game's last reset, matching the value set in
                // memory earlier.
                adapter.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("UPDATE user_scores SET winner = '1' WHERE userid IN (" + string.Join(",", from s in list select s.LEKMDMGJACGHAGJPMLHOAIELCFFCOJDBDELC.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO) + ") AND year=@y AND week=@w AND game=@g");
                adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("y", ranking.Owner.KBGGKFKNLGDKJCLHAHHNJPLBJCJIGHEGBHPO);
                adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("w", ranking.Owner.OOFLNJBDBGLJPAIANAPFOLKGJNEGOHFPBMBD);
                adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("g", game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
                adapter.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
                adapter.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("UPDATE games_config SET last_reset = @r WHERE id = '" + game.JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI() + "' LIMIT 1");
                adapter.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("r", currentWeek);
                adapter.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
            }
        }

        /// <summary>
        /// Adds one player's score to the current week's board, creating the board if needed, and
        /// saves only the row AddScore returns. It skips scores below 1, a missing game or player,
        /// games failing the flag check, and calls before loading. A null row means nothing is
        /// saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JNAKGLPECFBLDBOINHOFBCFBDBMKBFIJPFFB(GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo, int score)
        {
            if (!_loaded)
            {
                return;
            }
            if (game == null || habbo == null || score < 1)
            {
                return;
            }
            if (!game.ENFBHPOOEKPBOEFMALIENKBKKPMOMGMJGGIB())
            {
                return;
            }
            GameScoreboard ranking = AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG(game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
            if (ranking == null)
            {
                return;
            }
            EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP x = ranking.AddScore(habbo.GetId(), score);
            if (x == null)
            {
                return;
            }
            List<EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP> rowsToUpdate = new List<EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP>(1) { x };
            PGMIBEMCIJHMGFDHIMNMCALNIPPJJKMHIIAP(ranking.Owner, rowsToUpdate);
        }

        /// <summary>
        /// Adds every positive score from the collection. If at least one was added, it saves the
        /// board's full score list, not just the changed rows. An empty collection, or one with
        /// only non-positive scores, saves nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NBBLCEBLJAMFKEAFIFJKAIHOHBBPMGDGDONP(GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game, ICollection<FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.IFPEOMLGPECBHHDCKDCHDNIEPBGEACHEPKAO> scores)
        {
            if (!_loaded || game == null)
            {
                return;
            }
            if (!game.ENFBHPOOEKPBOEFMALIENKBKKPMOMGMJGGIB())
            {
                return;
            }
            GameScoreboard ranking = AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG(game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
            if (ranking == null)
            {
                return;
            }
            bool flag = false;
            foreach (FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.IFPEOMLGPECBHHDCKDCHDNIEPBGEACHEPKAO item in scores)
            {
                if (item.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC > 0)
                {
                    ranking.AddScore(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC);
                    flag = true;
                }
            }
            if (flag)
            {
                PGMIBEMCIJHMGFDHIMNMCALNIPPJJKMHIIAP(ranking.Owner, ranking.GetAllScores());
            }
        }

        /// <summary>
        /// Builds a single REPLACE statement with one values group per row and runs it
        /// synchronously. The game is looked up again from the key's game type, and nothing is
        /// written if that lookup fails or the list is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PGMIBEMCIJHMGFDHIMNMCALNIPPJJKMHIIAP(NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC key, List<EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP> rows)
        {
            LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL query = new LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.KKOONHNNEACGPOBANIDAKHMDFLHBPLDCIMGL();
            GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().AFLKOBOOHLIMBHNPNGOKDPDJKNBFEJDMLBJC(Games.GameTypeUtility.GameTypeToString(key.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO));
            if (game == null)
            {
                return;
            }
            if (rows.Count == 0)
            {
                return;
            }
            query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML("REPLACE INTO `user_scores` (`userid`,`week`,`year`,`game`,`score`) VALUES ");
            query.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("g", game.ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA());
            int num = 0;
            foreach (EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP item in rows)
            {
                num++;
                // Values follow the column order: user id, week, year, the shared @g parameter,
                // score. The game name is bound once as @g rather than inlined. The flag passed is
                // true only for the last row.
                query.DIHHDNOGKBFOADGPCNABBBMMMBHABGBEFJML(string.Join(",", item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, key.OOFLNJBDBGLJPAIANAPFOLKGJNEGOHFPBMBD, key.KBGGKFKNLGDKJCLHAHHNJPLBJCJIGHEGBHPO, "@g", item.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC), num == rows.Count);
            }
            using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK adapter = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
            {
                try
                {
                    // Wait blocks the caller until the write ends. Failures arrive wrapped in an
                    // AggregateException, whose message the catch logs, so callers never see them.
                    query.PDJJLIMJBCIIEMBALKAENFOHPJPLDAAEHGPD(adapter).Wait();
                }
                catch (Exception ex)
                {
                    Log.Error("Fail while saving user scores: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Does a linear search by key equality and returns null before loading. Taking this lock
        /// while AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG already holds it works because C# locks are
        /// re-entrant on the same thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameScoreboard CIMOPFEPNGFCPMGGOFBCICJJOEGBKHJMDHIK(NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC key)
        {
            if (!_loaded)
            {
                return null;
            }
            // Scores on the game threads add rankings while the weekly timer looks them up, so
            // the list is read and added to under its own lock.
            lock (FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF)
            {
                foreach (GameScoreboard ranking in FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF)
                {
                    if (ranking.Owner.Equals(key))
                    {
                        return ranking;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The key comes from _weekStart, so the board is for the timer's current week. The search
        /// and the add share one lock, so concurrent calls for one game end up with a single board.
        /// This method has no _loaded check, so before loading it adds a new empty board.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameScoreboard AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG(string gameName)
        {
            NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC key = CreateKey(_weekStart, gameName);
            lock (FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF)
            {
                GameScoreboard ranking = CIMOPFEPNGFCPMGGOFBCICJJOEGBKHJMDHIK(key);
                if (ranking != null)
                {
                    return ranking;
                }
                ranking = new GameScoreboard(key);
                FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF.Add(ranking);
                return ranking;
            }
        }

        /// <summary>
        /// One hour before _weekStart falls in the previous week, so the key names the week just
        /// ended. If no board is listed for it, one is read from the database and added, and it is
        /// empty if the query failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameScoreboard KENDLOIOCDKLCDMLPFBGINNBCPANDLKOJFCG(string gameName)
        {
            NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC key = CreateKey(_weekStart.AddHours(-1.0), gameName);
            GameScoreboard ranking = CIMOPFEPNGFCPMGGOFBCICJJOEGBKHJMDHIK(key);
            if (ranking != null)
            {
                return ranking;
            }
            ranking = LoadRanking(key.KBGGKFKNLGDKJCLHAHHNJPLBJCJIGHEGBHPO, key.OOFLNJBDBGLJPAIANAPFOLKGJNEGOHFPBMBD, gameName);
            lock (FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF)
            {
                FCDDKFMJPIFHKMJJOIHBEOKFHPPAPAOLEKAF.Add(ranking);
            }
            return ranking;
        }

        /// <summary>
        /// Takes the year from date.Year and the week from the shared calendar's GetWeekOfYear,
        /// using the first-four-day rule and a Monday start. FormatWeek uses the same rule, so a
        /// key and a week string for the same date agree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC CreateKey(DateTime date, string gameName)
        {
            return new NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC(date.Year, HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.BMCKFOBONFIHGOALPJCOIPAOHJDBABJKHIBK.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday), Games.GameTypeUtility.StringToGameType(gameName));
        }

        /// <summary>
        /// Returns null for an empty string or one that '/' does not split into exactly two parts.
        /// Two parts that are not integers make int.Parse throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC ParseKey(string week, string gameName)
        {
            if (string.IsNullOrEmpty(week))
            {
                return null;
            }
            string[] array = week.Split('/');
            if (array.Length != 2)
            {
                return null;
            }
            return new NBOAGMGGBLJKHIFBMIAEOFNJADEOFJKHABOC(int.Parse(array[0]), int.Parse(array[1]), Games.GameTypeUtility.StringToGameType(gameName));
        }

        /// <summary>
        /// Produces the "year/week" string kept on games and in last_reset. The week is not
        /// zero-padded, so week 5 is written as 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatWeek(DateTime date)
        {
            return $"{date.Year}/{HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.BMCKFOBONFIHGOALPJCOIPAOHJDBABJKHIBK.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday)}";
        }
    }
}
