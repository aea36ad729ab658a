using DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// P5's plain-named handlers that came in beside the game's own: the game center's leaderboards
    /// and the two bare replies, each driven in real packets on the game port.
    /// </summary>
    public class MiscEventsTests
    {
        private const int Port = 30240;

        /// <summary>A game center game (snowwar) under the id 4040, with no week of its own yet.</summary>
        private static void AddGame()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `games_config` WHERE `id` = 4040");
                db.RunQuery("INSERT INTO `games_config` (`id`, `name`) VALUES (4040, 'snowwar')");
            }
        }

        private static void RemoveGame()
        {
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                db.RunQuery("DELETE FROM `games_config` WHERE `id` = 4040");
        }

        [Fact]
        public void TheLeaderboardListsThisOrLastWeeksTopAndTheUserLeaderboardOnlyTheUserAndFriends()
        {
            AddGame();
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient client, int userId) = LoggedIn(db, Port, "p5m_player");
                    int rivalId = NewUser(db, "p5m_rival");
                    GameScoreboard week = game.GetModule19().DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM().AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG("snowwar");
                    week.AddScore(userId, 50);
                    week.AddScore(rivalId, 80);
                    using (client)
                    {
                        // The leaderboard (4040: game id, type 0 this week, two unread ints, offset,
                        // limit) answers 2011: year, week, 1, the type, 10, the count, then each
                        // entry's user id, score, rank, name, look and gender; then 10 and the game id.
                        client.Send(4040, 4040, 0, 0, 0, 0, 10);
                        GameTestClient.Packet board = ReceiveUntil(client, 2011);
                        Assert.Equal(week.Owner.KBGGKFKNLGDKJCLHAHHNJPLBJCJIGHEGBHPO, board.ReadInt());
                        Assert.Equal(week.Owner.OOFLNJBDBGLJPAIANAPFOLKGJNEGOHFPBMBD, board.ReadInt());
                        Assert.Equal(1, board.ReadInt());
                        Assert.Equal(0, board.ReadInt());
                        Assert.Equal(10, board.ReadInt());
                        Assert.Equal(2, board.ReadInt());
                        Assert.Equal(new object[] { rivalId, 80, 1, "p5m_rival" }, new object[] { board.ReadInt(), board.ReadInt(), board.ReadInt(), board.ReadString() });
                        board.ReadString();
                        board.ReadString();
                        Assert.Equal(new object[] { userId, 50, 2, "p5m_player" }, new object[] { board.ReadInt(), board.ReadInt(), board.ReadInt(), board.ReadString() });
                        board.ReadString();
                        board.ReadString();
                        Assert.Equal(10, board.ReadInt());
                        Assert.Equal(4040, board.ReadInt());

                        // Type 1 answers with last week's ranking, read from user_scores when asked.
                        System.DateTime lastWeek = System.DateTime.Today.AddDays(-((7 + (System.DateTime.Today.DayOfWeek - System.DayOfWeek.Monday)) % 7)).AddHours(-1.0);
                        int lastWeekNumber = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(lastWeek, System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
                        db.RunQuery("DELETE FROM `user_scores` WHERE `game` = 'snowwar' AND `userid` = " + userId);
                        db.RunQuery("INSERT INTO `user_scores` (`userid`, `week`, `year`, `game`, `score`) VALUES (" + userId + ", " + lastWeekNumber + ", " + lastWeek.Year + ", 'snowwar', 30)");
                        client.Send(4040, 4040, 1, 0, 0, 0, 10);
                        board = ReceiveUntil(client, 2011);
                        Assert.Equal(new[] { lastWeek.Year, lastWeekNumber, 1, 1, 10, 1 }, new[] { board.ReadInt(), board.ReadInt(), board.ReadInt(), board.ReadInt(), board.ReadInt(), board.ReadInt() });
                        Assert.Equal(new[] { userId, 30, 1 }, new[] { board.ReadInt(), board.ReadInt(), board.ReadInt() });
                        db.RunQuery("DELETE FROM `user_scores` WHERE `game` = 'snowwar' AND `userid` = " + userId);

                        // The user leaderboard (4041: game id, range) answers 2012 with the window
                        // among the user's friends: the rival, no friend, is left out and the user
                        // ranks first there.
                        client.Send(4041, 4040, 5);
                        GameTestClient.Packet near = ReceiveUntil(client, 2012);
                        for (int i = 0; i < 5; i++)
                            near.ReadInt();
                        Assert.Equal(1, near.ReadInt());
                        Assert.Equal(new object[] { userId, 50, 1 }, new object[] { near.ReadInt(), near.ReadInt(), near.ReadInt() });
                    }
                }
            }
            finally
            {
                connections.Destroy();
                RemoveGame();
            }
        }

        /// <summary>
        /// Settling a game whose stored week is the running one (a game with no week of its own
        /// takes the running week at the load) picks no winners from its ranking.
        /// </summary>
        [Fact]
        public void SettlingAGameWhoseWeekIsStillRunningPicksNoWinners()
        {
            AddGame();
            try
            {
                EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
                LMDJHCADBONDIGNIDHJLBBAGIOIDACIPJFOH rankings = game.GetModule19().DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM();
                GameScoreboard week = rankings.AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG("snowwar");
                week.AddScore(1, 50);
                rankings.BGMIEGECEMIELCPNKBEONFNELEPLMLJKIDIO(game.GetModule19().AFLKOBOOHLIMBHNPNGOKDPDJKNBFEJDMLBJC("snowwar"));
                Assert.Empty(week.GetTopWinners());
            }
            finally
            {
                RemoveGame();
            }
        }

        [Fact]
        public void TheAcknowledgementRequestGetsTheEmptyAcknowledgement()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (GameTestClient client = LoggedIn(db, Port, "p5m_asker").client)
                {
                    // The acknowledgement request (4042) gets the empty acknowledgement (2001).
                    client.Send(4042);
                    Assert.Equal(0, ReceiveUntil(client, 2001).Remaining);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
