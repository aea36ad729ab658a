using System.IO;
using System.Linq;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The handlers of the packet layer's second half (the packet manager's piece .B), driven
    /// through real packets on the game's TCP listener with the real packet manager.
    /// </summary>
    public class PacketHandlersBTests
    {
        private const int Port = 30120;

        /// <summary>A users row (the values given) with a login ticket; returns its id.</summary>
        private static int User(IQueryAdapter db, string name, string columns = "", string values = "")
        {
            db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'b-" + name + "'");
            db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `users` (`username`" + columns + ") VALUES ('" + name + "'" + values + ")");
            db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) SELECT `id`, 'b-" + name + "' FROM `users` WHERE `username` = '" + name + "'");
            db.SetQuery("SELECT `id` FROM `users` WHERE `username` = '" + name + "'");
            return db.GetInteger();
        }

        /// <summary>Logs the user in with its ticket (the login event, 4001) and waits for its session.</summary>
        private static GameTestClient LogIn(string name, int userId)
        {
            var client = new GameTestClient(Port);
            client.Send(4001, "b-" + name);
            INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
            for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                System.Threading.Thread.Sleep(100);
            Assert.NotNull(clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId));
            return client;
        }

        /// <summary>The next packet with the header, skipping what the login sends before it.</summary>
        private static GameTestClient.Packet Next(GameTestClient client, int header)
        {
            for (;;)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == header)
                    return packet;
            }
        }

        [Fact]
        public void ThePurseSendsTheCreditsThenTheOtherBalances()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = User(db, "bpurse", ", `duckets`, `diamonds`, `gotw_points`", ", 12, 7, 3");
                    using (GameTestClient client = LogIn("bpurse", userId))
                    {
                        client.Send(81);
                        GameTestClient.Packet credits = Next(client, 2501);
                        Assert.Equal(0, credits.ReadInt());
                        GameTestClient.Packet balances = Next(client, 2502);
                        Assert.Equal(12, balances.ReadInt());
                        Assert.Equal(7, balances.ReadInt());
                        Assert.Equal(3, balances.ReadInt());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void AReportRaisesAnOpenTicketWithItsChatLines()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = User(db, "breporter");
                    int reportedId = User(db, "breported");
                    db.RunQuery("DELETE FROM `moderation_tickets` WHERE `sender_id` = " + userId);
                    using (GameTestClient client = LogIn("breporter", userId))
                    {
                        client.Send(3501, "he insults me", 4, reportedId, 1, 0, "you fool");
                        for (int i = 0; i < 50; i++)
                        {
                            db.SetQuery("SELECT COUNT(*) FROM `moderation_tickets` WHERE `sender_id` = " + userId);
                            if (db.GetInteger() > 0)
                                break;
                            System.Threading.Thread.Sleep(100);
                        }
                        db.SetQuery("SELECT `category_id`, `type`, `reported_id`, `message`, `chats`, `status` FROM `moderation_tickets` WHERE `sender_id` = " + userId);
                        System.Data.DataRow row = db.GetRow();
                        Assert.NotNull(row);
                        Assert.Equal(4, System.Convert.ToInt32(row["category_id"]));
                        Assert.Equal(2, System.Convert.ToInt32(row["type"]));
                        Assert.Equal(reportedId, System.Convert.ToInt32(row["reported_id"]));
                        Assert.Equal("he insults me", row["message"]);
                        Assert.Equal("0: you fool", row["chats"]);
                        Assert.Equal("open", row["status"]);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void APrivateMessageReachesAnOnlineFriend()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int senderId = User(db, "bsender");
                    int friendId = User(db, "bfriend");
                    db.RunQuery("INSERT INTO `messenger_friendships` (`user_one_id`, `user_two_id`) VALUES (" + senderId + ", " + friendId + ")");
                    using (GameTestClient friend = LogIn("bfriend", friendId))
                    using (GameTestClient sender = LogIn("bsender", senderId))
                    {
                        sender.Send(3502, friendId, "hello there");
                        GameTestClient.Packet message = Next(friend, (int)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ConsoleMessageComposer);
                        Assert.Equal(senderId, message.ReadInt());
                        Assert.Equal("hello there", message.ReadString());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void FollowingAFriendInNoRoomIsRefusedWithItsReason()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int followerId = User(db, "bfollower");
                    int friendId = User(db, "bfollowed");
                    db.RunQuery("INSERT INTO `messenger_friendships` (`user_one_id`, `user_two_id`) VALUES (" + followerId + ", " + friendId + ")");
                    using (GameTestClient friend = LogIn("bfollowed", friendId))
                    using (GameTestClient follower = LogIn("bfollower", followerId))
                    {
                        follower.Send(3507, friendId);
                        Assert.Equal(2, Next(follower, 2504).ReadInt());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void AGuideGoesOnDutyAndIsCounted()
        {
            using (IQueryAdapter setup = TestDatabase().GetQueryReactor())
                setup.RunQuery("INSERT IGNORE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('guidetool', 7)");
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int guideId = User(db, "bguide", ", `rank`", ", 7");
                    using (GameTestClient guide = LogIn("bguide", guideId))
                    {
                        guide.Send(3510, true, false, false, false);
                        GameTestClient.Packet status = Next(guide, 2506);
                        Assert.True(status.ReadBoolean());
                        Assert.Equal(1, status.ReadInt());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
