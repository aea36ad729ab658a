using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA
{
    /// <summary>
    /// The game's module 17: the achievements. Each one and its levels come from the achievements
    /// table (one row a level) when the game builds its modules; a user's progress in one is kept
    /// with the user, read from its user_achievements row the first time it progresses, and the
    /// standings that changed are written back on the game loop's next pass.
    /// </summary>
    public sealed partial class NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD
    {
        private readonly Dictionary<string, BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA> _achievements;
        private readonly ConcurrentDictionary<Tuple<int, string>, GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN> _changed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD()
        {
            _achievements = new Dictionary<string, BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA>();
            _changed = new ConcurrentDictionary<Tuple<int, string>, GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `group_name`, `category`, `level`, `progress_needed`, `reward_pixels`, `reward_points` FROM `achievements`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    string code = Convert.ToString(row["group_name"]);
                    if (!_achievements.TryGetValue(code, out BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement))
                    {
                        achievement = new BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA
                        {
                            LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = Convert.ToInt32(row["id"]),
                            LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ = code,
                            MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = Convert.ToString(row["category"])
                        };
                        _achievements.Add(code, achievement);
                    }
                    int level = Convert.ToInt32(row["level"]);
                    achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB[level] = new DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH
                    {
                        AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC = level,
                        CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM = Convert.ToInt32(row["progress_needed"]),
                        OEAFINJOPPDKBNIJIJKNHGELAHMKJPDMIIFM = Convert.ToInt32(row["reward_pixels"]),
                        HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC = Convert.ToInt32(row["reward_points"])
                    };
                }
            }
        }

        /// <summary>
        /// The game loop's pass: writes the standings that changed since the last one. The flag is
        /// the one the loop passes (false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FBFDPODBKOOCFNBMCGEOJACHCKIJACHNIOJO(bool force)
        {
            if (_changed.IsEmpty)
                return;

            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                foreach (Tuple<int, string> key in _changed.Keys)
                {
                    if (!_changed.TryRemove(key, out GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN standing))
                        continue;
                    dbClient.SetQuery("REPLACE INTO `user_achievements` (`user_id`, `group`, `level`, `progress`) VALUES (@user, @group, @level, @progress)");
                    dbClient.AddParameter("user", key.Item1);
                    dbClient.AddParameter("group", key.Item2);
                    dbClient.AddParameter("level", standing.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC);
                    dbClient.AddParameter("progress", standing.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD);
                    dbClient.RunQuery();
                }
            }
        }

        /// <summary>
        /// Adds progress to a user's standing in the achievement with the code: levels are reached
        /// in turn while the progress covers them, up to the last one, and come back in reached.
        /// False when the code is unknown or the last level was already reached. The standing is
        /// queued for the next write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool Progress(int userId, string code, GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN standing, int amount, bool fromZero, out List<DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH> reached)
        {
            reached = new List<DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH>();
            if (!_achievements.TryGetValue(code, out BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement))
                return false;

            int nextLevel = standing.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC + 1;
            if (!achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.ContainsKey(nextLevel))
                return false;

            standing.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD = fromZero ? amount : standing.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD + amount;
            while (achievement.BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB.TryGetValue(nextLevel, out DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH level)
                && standing.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD >= level.CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM)
            {
                standing.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC = nextLevel;
                reached.Add(level);
                nextLevel++;
            }
            _changed[Tuple.Create(userId, code)] = standing;
            return true;
        }

        /// <summary>
        /// A user's standing in the achievement with the code as its user_achievements row holds
        /// it, level 0 and no progress when there's none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN LoadStanding(int userId, string code)
        {
            GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN standing = new GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `level`, `progress` FROM `user_achievements` WHERE `user_id` = @user AND `group` = @group LIMIT 1");
                dbClient.AddParameter("user", userId);
                dbClient.AddParameter("group", code);
                DataRow row = dbClient.GetRow();
                if (row != null)
                {
                    standing.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC = Convert.ToInt32(row["level"]);
                    standing.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD = Convert.ToInt32(row["progress"]);
                }
            }
            return standing;
        }
    }
}
