/*
 * Keeps a registry of live games keyed by id, routes clients into them, loads spawn points per
 * game type from the database, and drives every registered game from one background loop. JoinGame
 * reuses the first game of the requested type or has CreateGame build and register one, then sends
 * the client to the lobby or straight into play depending on the game's state. Start launches
 * Cycle on a long-running task, which calls OnCycle on each registered game while the static
 * Running flag stays true. RemoveGame clears that flag once no registered game is in the Running
 * state. LoadSpawns must run before GetSpawn or GetSpawns return anything.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Quantum.Communication.Outgoing;
using Quantum.Core;
using Quantum.Database;
using Quantum.Database.Interfaces;
using Quantum.Games.Data;
using Quantum.Network.Clients;
using GameState = FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK;

namespace Quantum.Games
{
    public class GameManager
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.Games.GameManager");
        /// <summary>
        /// Milliseconds waited after each pass over the games, on top of however long the OnCycle
        /// calls took.
        /// </summary>
        private static readonly int CycleDelay = 25;

        /// <summary>
        /// Static, so it is shared by every GameManager; Cycle checks it per pass and after each
        /// game, so clearing it stops the loop at the next game boundary.
        /// </summary>
        public static bool Running;

        /// <summary>
        /// Concurrent because Cycle enumerates it on its own thread while JoinGame and RemoveGame
        /// add and remove entries.
        /// </summary>
        private readonly ConcurrentDictionary<int, Game> _games = new ConcurrentDictionary<int, Game>();
        /// <summary>
        /// Filled only by LoadSpawns; each list keeps the row order of the query result.
        /// </summary>
        private Dictionary<GameType, List<SpawnPoint>> _spawns = new Dictionary<GameType, List<SpawnPoint>>();
        private int _nextGameId;
        private Task _cycleTask;

        public int NextGameId()
        {
            // Returns the current value and then increments it, so ids run 0, 1, 2 and so on.
            return _nextGameId++;
        }

        public bool TryGetGame(int gameId, out Game game)
        {
            return _games.TryGetValue(gameId, out game);
        }

        public bool TryGetGameByType(GameType type, out Game game)
        {
            // Takes the first match in the dictionary's enumeration order; JoinGame relies on this
            // to send every joiner of a type into one shared game.
            game = _games.Values.Where(g => g.Type == type).FirstOrDefault();
            return game != null;
        }

        public List<Game> GetGamesByType(GameType type)
        {
            // Always returns a new list, empty when nothing matches, so callers need no null
            // check.
            List<Game> games = new List<Game>(0);
            foreach (Game game in _games.Values)
            {
                if (game.Type == type)
                {
                    games.Add(game);
                }
            }
            return games;
        }

        public List<GamePlayer> GetPlayersByType(GameType type)
        {
            List<GamePlayer> players = new List<GamePlayer>();
            foreach (Game game in GetGamesByType(type))
            {
                foreach (GamePlayer player in game.Players.Values)
                {
                    players.Add(player);
                }
            }
            return players;
        }

        public void JoinGame(GameClient client, GameType type, bool fromGameCenter)
        {
            GameLobby.JoinError error = GameLobby.JoinError.None;
            Game game = null;

            GameData data = QuantumEnvironment.GetCore().GetGameDataManager().GetGameData(GameTypeUtility.ToName(type));
            if (data == null || QuantumEnvironment.ShutdownStarted)
            {
                return;
            }

            Game currentGame;
            // Checks run in order: disabled type, then the user already being in a game of another
            // type, then an existing game, and only otherwise a new one.
            if (data.IsDisabled())
            {
                error = GameLobby.JoinError.GameDisabled;
            }
            else if (client.GetUser().TryGetCurrentGame(out currentGame) && currentGame.Type != type)
            {
                error = GameLobby.JoinError.InOtherGame;
            }
            else if (TryGetGameByType(type, out game))
            {
                // Counts players in the existing game whose client has this client's IP address;
                // null entries from the client lookup are skipped.
                int sameAddress = 0;
                foreach (GameClient player in QuantumEnvironment.GetCore().GetClientManager().GetClientsById(game.Players.Keys))
                {
                    if (player == null)
                    {
                        continue;
                    }

                    if (player.IpAddress == client.IpAddress)
                    {
                        sameAddress++;
                    }
                }

                if (sameAddress > 0 && !GameData.AllowSameAddress)
                {
                    error = GameLobby.JoinError.SameAddress;
                }
            }
            else
            {
                // A new game skips the address check because it has no players yet; for any type
                // but Arena CreateGame returns null, and the method ends with no join and no
                // alert.
                game = CreateGame(type);
                if (game != null)
                {
                    game.Initialize();
                }
            }

            // Applies to both a found and a newly created game; if the state is neither Queueing
            // nor Open the client is neither added nor alerted.
            if (game != null && error == GameLobby.JoinError.None)
            {
                if (!game.CanJoin())
                {
                    error = GameLobby.JoinError.CannotJoin;
                }
                else if (game.State == GameState.Queueing)
                {
                    if (game.Lobby.IsFull())
                    {
                        error = GameLobby.JoinError.LobbyFull;
                    }
                    else
                    {
                        game.Lobby.AddClient(client);
                    }
                }
                else if (game.State == GameState.Open)
                {
                    game.AddPlayer(client, Team.None);
                    if (fromGameCenter)
                    {
                        game.EnterFromSource(client, "HUI_ENTER_FROM_GAME_CENTER");
                    }
                }
            }

            if (error != GameLobby.JoinError.None)
            {
                // The key is built from the error's numeric value, so an error whose value is 3
                // yields "${ig.join.error.3}".
                client.SendPacket(new AlertComposer("${ig.join.error.%}".Replace("%", ((int)error).ToString())));
            }
        }

        public void LoadSpawns()
        {
            // Clearing first lets this be called again to reload, but lookups made before the rows
            // are read find no spawns.
            _spawns.Clear();

            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `games_player_spawns`");
                DataTable table = dbClient.GetTable();
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        GameType type = GameTypeUtility.FromName(Convert.ToString(row["game"]));
                        if (!_spawns.ContainsKey(type))
                        {
                            _spawns.Add(type, new List<SpawnPoint>());
                        }

                        // team_id and z go through Convert, while room_id, x, y and rot are
                        // unboxed with direct casts, so those columns must come back as Int32 or
                        // the cast throws.
                        _spawns[type].Add(new SpawnPoint((Team)Convert.ToInt32(row["team_id"]), (int)row["room_id"], (int)row["x"], (int)row["y"], Convert.ToDouble(row["z"]), (int)row["rot"]));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first spawn in load order for the team; a roomId of 0 or less matches any
        /// room, and null means no match or no spawns loaded for the type.
        /// </summary>
        public SpawnPoint GetSpawn(GameType type, Team team, int roomId)
        {
            List<SpawnPoint> spawns;
            if (!_spawns.TryGetValue(type, out spawns))
            {
                return null;
            }

            foreach (SpawnPoint spawn in spawns)
            {
                if (roomId > 0 && spawn.RoomId != roomId)
                {
                    continue;
                }

                if (spawn.Team != team)
                {
                    continue;
                }

                return spawn;
            }

            return null;
        }

        public List<SpawnPoint> GetSpawns(GameType type)
        {
            List<SpawnPoint> spawns;
            if (!_spawns.TryGetValue(type, out spawns))
            {
                return new List<SpawnPoint>(0);
            }
            // Returns the stored list itself, so a caller that changes it changes what later
            // lookups see.
            return spawns;
        }

        private Game CreateGame(GameType type)
        {
            Game game = null;
            try
            {
                // Any exception thrown while constructing the game is logged and turned into a
                // null result.
                if (type == GameType.Arena)
                {
                    game = new ArenaGame(NextGameId());
                }
            }
            catch (Exception ex)
            {
                Log.Error("Exception caught creating game " + ex.ToString());
                return null;
            }

            if (game != null)
            {
                // Registered before JoinGame calls Initialize, so the Cycle thread can reach the
                // game from this point.
                _games.TryAdd(game.Id, game);
            }
            return game;
        }

        public void RemoveGame(int gameId)
        {
            Game game;
            _games.TryRemove(gameId, out game);

            // Stops the loop when the registry is empty or no remaining game is Running; removing
            // the last running game while others are still queueing therefore also stops it.
            if (_games.Keys.Count == 0 || !_games.Values.Any(g => g.State == GameState.Running))
            {
                Running = false;
                Log.Info("[IGGameManager] No games running, disposing.");
            }
        }

        public void Start()
        {
            // A previous loop told to stop may still be finishing its last pass and delay; this
            // waits for that task to end before a new one is started.
            if (_cycleTask != null && !_cycleTask.IsCompleted && !Running)
            {
                Log.Info("[IGGameManager] Waiting for complete");
                _cycleTask.Wait();
            }

            Running = true;
            _cycleTask = Task.Factory.StartNew(new Action(Cycle), TaskCreationOptions.LongRunning);

            Log.Info("[IGGameManager] Game manager active");
        }

        /// <summary>
        /// Cycle blocks its long-running thread between passes, so the task started in Start
        /// completes only when the loop ends.
        /// </summary>
        private void Cycle()
        {
            while (Running)
            {
                // Enumerating a ConcurrentDictionary does not throw when entries are added or
                // removed meanwhile, so games removed during a pass do not break it.
                foreach (Game game in _games.Values)
                {
                    try
                    {
                        // Each game's exception is logged and contained, so one failing game
                        // neither skips the rest of the pass nor ends the loop.
                        game.OnCycle();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error in game OnCycle: " + ex.ToString());
                    }

                    if (!Running)
                    {
                        break;
                    }
                }

                // Runs even after the break, so a stop request still costs one delay before the
                // while check ends the loop.
                Task.Delay(CycleDelay).Wait();
            }
        }
    }
}
