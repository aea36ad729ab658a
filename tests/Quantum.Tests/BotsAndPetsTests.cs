using System;
using System.IO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// A room's saved bots and pets (rows of `bots`, a pet's also of `bots_petdata`), deployed by the
    /// room's load when its owner enters it over the game listener.
    /// </summary>
    public class BotsAndPetsTests
    {
        private const int Port = 30650;

        /// <summary>
        /// A logged-in owner's new room with the rows written (given the room and the owner; they
        /// give the saved bot's id), entered (3008, 3515); the check gets the owner's client, the
        /// users the entry lists (1022) and the bot's id. The rows are deleted after.
        /// </summary>
        private static void Entered(string prefix, Func<IQueryAdapter, int, int, int> rows, Action<GameTestClient, GameTestClient.Packet, int> check)
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                (GameTestClient owner, int ownerId) = LoggedIn(db, Port, prefix + "_owner");
                int roomId = OwnRoom(db, ownerId, prefix);
                try
                {
                    int botId = rows(db, roomId, ownerId);
                    using (owner)
                    {
                        owner.Send(3008, roomId, "");
                        owner.Send(3515);
                        // The room is shown the owner's avatar (1022), then the owner the room's users (1022).
                        ReceiveUntil(owner, 1022);
                        check(owner, ReceiveUntil(owner, 1022), botId);
                    }
                }
                finally
                {
                    if (game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room))
                        game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                    db.RunQuery("DELETE `bots_petdata` FROM `bots_petdata` JOIN `bots` ON `bots`.`id` = `bots_petdata`.`id` WHERE `bots`.`room_id` = " + roomId);
                    db.RunQuery("DELETE FROM `bots` WHERE `room_id` = " + roomId);
                    connections.Destroy();
                }
            }
        }

        /// <summary>A bots row of the room with the columns given; its id.</summary>
        private static int SavedBot(IQueryAdapter db, int roomId, string columns, string values)
        {
            db.RunQuery("INSERT INTO `bots` (`room_id`, " + columns + ") VALUES (" + roomId + ", " + values + ")");
            return Scalar(db, "SELECT MAX(`id`) FROM `bots` WHERE `room_id` = " + roomId);
        }

        /// <summary>The chat lines (2031) the room sends until one of the avatar of the virtual id; its text.</summary>
        private static string LineOf(GameTestClient client, int virtualId)
        {
            for (;;)
            {
                GameTestClient.Packet chat = ReceiveUntil(client, 2031);
                if (chat.ReadInt() == virtualId)
                    return chat.ReadString();
            }
        }

        [Fact]
        public void ASavedBotStandsInItsRoomWhenTheRoomLoadsAndSaysItsOwnLines()
        {
            Entered("bpbot", (db, roomId, ownerId) => SavedBot(db, roomId, "`user_id`, `name`, `motto`, `x`, `y`, `chat_enabled`, `chat_seconds`, `chat_text`",
                ownerId + ", 'bpbot', 'saved bot', 2, 3, 1, 1, 'my own line|another line of mine'"), (owner, users, botId) =>
            {
                // The entry lists the bot first: its id, name, motto, gender, virtual id and saved tile.
                Assert.Equal(2, users.ReadInt());
                Assert.Equal(botId, users.ReadInt());
                Assert.Equal("bpbot", users.ReadString());
                Assert.Equal("saved bot", users.ReadString());
                Assert.Equal("m", users.ReadString());
                int virtualId = users.ReadInt();
                Assert.Equal(2, users.ReadInt());
                Assert.Equal(3, users.ReadInt());

                Assert.Contains(LineOf(owner, virtualId), new[] { "my own line", "another line of mine" });
            });
        }

        [Fact]
        public void ASavedPetStandsInItsRoomAndAnswersItsDetailsFromItsRows()
        {
            Entered("bppet", (db, roomId, ownerId) =>
            {
                int petId = SavedBot(db, roomId, "`user_id`, `name`, `look`", ownerId + ", 'bppet', '3 4 ffffff'");
                db.RunQuery("INSERT INTO `bots_petdata` (`id`, `type`, `energy`, `experience`) VALUES (" + petId + ", 3, 80, 450)");
                return petId;
            }, (owner, users, petId) =>
            {
                // The entry lists the pet: its id, name, motto and look.
                Assert.Equal(2, users.ReadInt());
                Assert.Equal(petId, users.ReadInt());
                Assert.Equal("bppet", users.ReadString());
                users.ReadString();
                Assert.Equal("3 4 ffffff", users.ReadString());

                // Its details (3215: the pet's id; 2453: id, type, level, experience, energy, owner's name).
                owner.Send(3215, petId);
                GameTestClient.Packet details = ReceiveUntil(owner, 2453);
                Assert.Equal(petId, details.ReadInt());
                Assert.Equal(3, details.ReadInt());
                Assert.Equal(4, details.ReadInt());
                Assert.Equal(450, details.ReadInt());
                Assert.Equal(80, details.ReadInt());
                Assert.Equal("bppet_owner", details.ReadString());
            });
        }

        [Fact]
        public void TheVisitorBotAnswersAQuestionPutToItByNameWithTheChatBotServicesReply()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "profile.test.bots.visitor.ask.url=http://127.0.0.1:" + (Port + 1) + "/ask\n");
            SetEnvironment("_configuration", new ConfigurationData("test", path));
            System.Net.HttpListener service = BotsVisitorAsk.Program.Start("http://127.0.0.1:" + (Port + 1) + "/");
            try
            {
                Entered("bpguide", (db, roomId, ownerId) => SavedBot(db, roomId, "`name`, `ai`", "'bpguide', 'visitor'"), (owner, users, botId) =>
                {
                    Assert.Equal(2, users.ReadInt());
                    Assert.Equal(botId, users.ReadInt());
                    users.ReadString();
                    users.ReadString();
                    users.ReadString();
                    int virtualId = users.ReadInt();

                    owner.Send(3023, "bpguide what is a room", 0);
                    Assert.Equal("You asked: what is a room", LineOf(owner, virtualId));
                });
            }
            finally
            {
                service.Close();
            }
        }

        [Fact]
        public void AQuestionTheChatBotServiceLeavesUnansweredHoldsTheAskersChatOnlyFiveSeconds()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "profile.test.bots.visitor.ask.url=http://127.0.0.1:" + (Port + 2) + "/ask\n");
            SetEnvironment("_configuration", new ConfigurationData("test", path));
            // A service that takes the connection and never answers.
            var service = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, Port + 2);
            service.Start();
            try
            {
                Entered("bpslow", (db, roomId, ownerId) => SavedBot(db, roomId, "`name`, `ai`", "'bpslow', 'visitor'"), (owner, users, botId) =>
                {
                    owner.Send(3023, "bpslow what is a room", 0);
                    owner.Send(3023, "hello", 0);
                    int ownerVirtualId;
                    GameTestClient.Packet question;
                    do
                    {
                        question = ReceiveUntil(owner, 2031);
                        ownerVirtualId = question.ReadInt();
                    }
                    while (question.ReadString() != "bpslow what is a room");

                    // The question's request gives up after 5 s, so the next line comes long before
                    // the default 100 s.
                    owner.ReceiveTimeout = 15000;
                    Assert.Equal("hello", LineOf(owner, ownerVirtualId));
                });
            }
            finally
            {
                service.Stop();
            }
        }
    }
}
