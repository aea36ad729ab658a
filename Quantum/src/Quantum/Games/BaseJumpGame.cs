/*
 * Runs a jump game session in a room, tracking joined players, broadcasting their count every five
 * seconds, and issuing a one-off ticket so a player's client can connect to a separate game
 * server. Players join through OnJoin, and Start sends every joined client the play message. A
 * player who joins after that gets the play message straight away. The ticket is stored in
 * `user_auth_ticket` before it is sent to the client. Leaving, errors and Dispose all reset each
 * user's game id to 0.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Quantum.Communication.Outgoing.Games;
using Quantum.Database.Interfaces;
using Quantum.Game.Clients;
using Quantum.Game.Rooms;
using GameState = FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK;

namespace Quantum.Games
{
    public class BaseJumpGame : BaseGame
    {
        private static readonly string TicketChars;
        private static readonly int TicketLength;
        private static readonly RandomNumberGenerator TicketRandom = RandomNumberGenerator.Create();
        /// <summary>
        /// Starts at DateTime.MinValue, so the first OnCycle call always broadcasts.
        /// </summary>
        private DateTime lastCountSent = new DateTime();

        public override bool CanJoin(Room room, GameClient session)
        {
            return true;
        }

        public override bool UsesCycle()
        {
            return true;
        }

        public override void OnCycle()
        {
            TimeSpan elapsed = DateTime.Now - lastCountSent;
            // Throttles the count broadcast to at most one every five seconds, however often
            // OnCycle runs.
            if (elapsed.TotalSeconds >= 5)
            {
                lastCountSent = DateTime.Now;
                SendPlayerCount(Players.Keys.Count);
            }
        }

        private void SendPlayerCount(int count)
        {
            Broadcast("39|" + count);
        }

        public override bool OnJoin(GameClient session, GameJoinData data)
        {
            // A user already in Players makes TryAdd fail. The join still reports success, but the
            // game id is not set again and no message is sent.
            if (!Players.TryAdd(session.GetUser().Id, new PlayerGame(session.GetUser(), data)))
                return true;

            session.GetUser().SetGameId(Id);

            // Before Start, the player is only registered. Start sends the play message to
            // everyone registered at that point.
            if (State != GameState.Running)
                return true;

            session.SendMessage(new PlayGameComposer("games/play/basejump"));
            return true;
        }

        public override bool OnCommand(GameClient session, string data)
        {
            // Fields in a command are separated by the 0x05 character, and only the first field
            // picks the case.
            string command = data.Split(new[] { '\x05' })[0];

            switch (command)
            {
                case "RE_ROOM_ENTER":
                    OnLeave(session);
                    break;

                case "HUI_ENTER_FROM_GAME_CENTER":
                    PlayerGame player;
                    // Only players already in Players get a ticket. Anyone else's request is
                    // silently ignored.
                    if (!Players.TryGetValue(session.GetUser().Id, out player))
                        break;

                    using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    {
                        string ticket = CreateTicket(player, dbClient);
                        session.SendMessage(new GameTicketComposer(GetServerAddress(), ticket));
                    }
                    break;
            }

            return true;
        }

        public override bool OnLeave(GameClient session)
        {
            if (session == null)
                return false;

            // Tells only the leaving client that the count is now 0. The other players learn the
            // new count at the next cycle broadcast.
            session.SendRawMessage("39|0");
            session.GetUser().SetGameId(0);

            PlayerGame removed;
            Players.TryRemove(session.GetUser().Id, out removed);

            // The last player leaving ends the whole game.
            if (Players.Keys.Count == 0)
                Dispose();

            return true;
        }

        public override void Start()
        {
            // Without the game server the game is stopped and disposed before State is ever set to
            // Running.
            if (!QuantumEnvironment.GetGame().IsGameServerOnline())
            {
                HandleError(new GameServerException("Can't start FF emulator"), "ERR_INTERNAL_SERVER_ERROR");
                return;
            }

            // State is set before sending, so a player joining while the loop runs is sent the
            // play message by OnJoin.
            State = GameState.Running;
            PlayGameComposer message = new PlayGameComposer("games/play/basejump");
            GetServerAddress();

            try
            {
                using (QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    foreach (PlayerGame player in Players.Values)
                    {
                        GameClient client = player.GetClient();
                        if (client == null)
                            continue;

                        client.SendMessage(message);
                    }
                }
            }
            catch (Exception e)
            {
                HandleError(e, "ERR_GAME_CRASHED");
                return;
            }

            // Not reached if sending failed, because that path returns from the catch.
            QuantumEnvironment.GetGame().GetGameCenterManager().OnGameStarted();
        }

        public void HandleError(Exception exception, string errorCode)
        {
            // Makes repeated error reports do nothing after the first one has stopped the game.
            if (State == GameState.Stopped)
                return;

            State = GameState.Stopped;
            Log(string.Format("[BaseJump] #{0} crashed, ex: {1}", Id, exception.ToString()));
            Dispose();
        }

        public override void Dispose()
        {
            SendPlayerCount(0);

            foreach (PlayerGame player in Players.Values)
            {
                player.User.SetGameId(0);

                PlayerGame removed;
                Players.TryRemove(player.User.Id, out removed);
            }

            QuantumEnvironment.GetGame().GetGameCenterManager().OnGameEnded(Id);
        }

        public override void OnPause()
        {
        }

        public override void OnResume()
        {
        }

        public override void OnRestart()
        {
        }

        public override void OnReconnect(GameClient session)
        {
        }

        /// <summary>
        /// Builds the ticket as "FF-{player id}-" followed by 16 random characters from
        /// TicketChars. It is written to the database before it is returned and before the player
        /// is marked Authenticated. If the query throws, the state is left unchanged.
        /// </summary>
        private string CreateTicket(PlayerGame player, IQueryAdapter dbClient)
        {
            StringBuilder builder = new StringBuilder(TicketLength);
            for (int i = 0; i < TicketLength; i++)
                builder.Append(TicketChars[NextTicketIndex(TicketChars.Length)]);

            string ticket = string.Format("FF-{0}-{1}", player.Id, builder.ToString());

            dbClient.SetQuery("REPLACE INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (@uid,@sso)");
            dbClient.AddParameter("uid", player.Id);
            dbClient.AddParameter("sso", ticket);
            dbClient.RunQuery();

            player.State = PlayerState.Authenticated;
            return ticket;
        }

        /// <summary>
        /// Draws one random byte at a time and rejects values at or above the largest multiple of
        /// length, so every index is equally likely. For the 62 ticket characters, limit = 256 -
        /// 256 % 62 = 248, so bytes 248 to 255 are redrawn.
        /// </summary>
        private static int NextTicketIndex(int length)
        {
            byte[] buffer = new byte[1];
            int limit = 256 - 256 % length;
            do
            {
                TicketRandom.GetBytes(buffer);
            }
            while (buffer[0] >= limit);

            return buffer[0] % length;
        }

        static BaseJumpGame()
        {
            TicketChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            TicketLength = 16;
        }
    }
}
