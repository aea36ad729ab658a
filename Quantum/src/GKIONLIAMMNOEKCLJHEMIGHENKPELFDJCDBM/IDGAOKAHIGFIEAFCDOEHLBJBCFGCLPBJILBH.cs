using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM
{
    /// <summary>
    /// The game's module 19: the game center. Its games (games_config), their weekly rewards by
    /// ranking position (games_rewards) and their rankings, read and loaded when the game builds
    /// its modules.
    /// </summary>
    public sealed class IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH
    {
        private readonly Dictionary<string, HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP> _games;
        private readonly Dictionary<string, Dictionary<int, List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO>>> _rewards;
        private readonly DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.LMDJHCADBONDIGNIDHJLBBAGIOIDACIPJFOH _rankings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH()
        {
            _games = new Dictionary<string, HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP>();
            _rewards = new Dictionary<string, Dictionary<int, List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO>>>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `games_config`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game = new HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP();
                    game.SetId(Convert.ToInt32(row["id"]));
                    game.SetName(Convert.ToString(row["name"]));
                    game.SetColourOne(Convert.ToString(row["colour_one"]));
                    game.SetColourTwo(Convert.ToString(row["colour_two"]));
                    game.SetResourcePath(Convert.ToString(row["resource_path"]));
                    game.SetStringThree(Convert.ToString(row["string_three"]));
                    game.SetEnabled(Convert.ToString(row["enabled"]) == "1");
                    game.Limits.CGBECBGBMGLKGONOHOFJOMCJPEIKPHBFHLHC = Convert.ToInt32(row["limit_one"]);
                    game.Limits.FNJCJNOOMPNNLBBCOHDIMEOEDIJPDNCDJPAE = Convert.ToInt32(row["limit_two"]);
                    game.Limits.KNPJNADCDPJIDLEKCOFGDKEINNKOAEDIPLHJ = Convert.ToInt32(row["launch_limit"]);
                    game.GAEPNAMJBHJKBDCOPCPBPALLPJPIDCJJJPOO(Convert.ToString(row["last_reset"]));
                    _games[game.GetName()] = game;
                }

                dbClient.SetQuery("SELECT `game_name`, `position`, `item_id`, `extra_data` FROM `games_rewards`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    string name = Convert.ToString(row["game_name"]);
                    int position = Convert.ToInt32(row["position"]);
                    if (!_rewards.TryGetValue(name, out Dictionary<int, List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO>> positions))
                        _rewards[name] = positions = new Dictionary<int, List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO>>();
                    if (!positions.TryGetValue(position, out List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO> rewards))
                        positions[position] = rewards = new List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO>();
                    rewards.Add(new EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO(Convert.ToInt32(row["item_id"]), Convert.ToString(row["extra_data"])));
                }
            }

            _rankings = new DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.LMDJHCADBONDIGNIDHJLBBAGIOIDACIPJFOH();
            _rankings.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(this);
        }

        /// <summary>
        /// The game with the name, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP AFLKOBOOHLIMBHNPNGOKDPDJKNBFEJDMLBJC(string name)
        {
            return name != null && _games.TryGetValue(name, out HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game) ? game : null;
        }

        /// <summary>
        /// The game with the id, if there is one (the game center's leaderboard requests name a
        /// game by its id).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetGame(int id, out HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game)
        {
            foreach (HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP candidate in _games.Values)
            {
                if (candidate.GetId() == id)
                {
                    game = candidate;
                    return true;
                }
            }
            game = null;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP> PIIHFNPBNFLIJIGAOJBGMBACFEDCIFEIBKAF()
        {
            return _games.Values;
        }

        /// <summary>
        /// How many games the game center holds (the web event NKLJCM… answers it after "27|").
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KLNBADFAPMFOMAKHNKONFOKMAFCEOGGBAPKO()
        {
            return _games.Count;
        }

        /// <summary>
        /// The weekly rewards of the game's ranking position, if it has any.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool JPLLHHPFHNBKLIJHLFPJBLMGKMJPCBOCAIND(string gameName, int position, out List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO> rewards)
        {
            rewards = null;
            return _rewards.TryGetValue(gameName, out Dictionary<int, List<EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO>> positions) && positions.TryGetValue(position, out rewards);
        }

        /// <summary>
        /// The games' rankings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.LMDJHCADBONDIGNIDHJLBBAGIOIDACIPJFOH DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM()
        {
            return _rankings;
        }
    }
}
