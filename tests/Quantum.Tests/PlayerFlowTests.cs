using System.IO;
using System.Linq;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// A player's way through the server in real packets on the game port: the release, the login,
    /// the room asked for and entered, a walk in it and a line said to another player there.
    /// </summary>
    public class PlayerFlowTests
    {
        private const int Port = 30190;

        [Fact]
        public void AnEnteredPlayerWalksToATileAndAnotherPlayerInTheRoomHearsItsLine()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient walker, int walkerId) = LoggedIn(db, Port, "p3d_walker");
                    GameTestClient listener = LoggedIn(db, Port, "p3d_listener").client;
                    int roomId = OwnRoom(db, walkerId, "p3d");
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (walker)
                    using (listener)
                    {
                        Enter(walker, roomId);
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            int virtualId = VirtualId(room, walkerId);

                            // The walk request (3024: x, y); the room's status updates (1006: count,
                            // then each avatar's virtual id, x, y, z, rotations and statuses) follow
                            // the walker until they show it at the tile.
                            walker.Send(3024, 3, 2);
                            bool atTarget = false;
                            while (!atTarget)
                            {
                                GameTestClient.Packet status = ReceiveUntil(walker, 1006);
                                for (int count = status.ReadInt(); count > 0; count--)
                                {
                                    int id = status.ReadInt();
                                    int x = status.ReadInt(), y = status.ReadInt();
                                    status.ReadString();
                                    status.ReadInt();
                                    status.ReadInt();
                                    status.ReadString();
                                    atTarget |= id == virtualId && x == 3 && y == 2;
                                }
                            }

                            // A line said through the room chat (3023: the text, the bubble) reaches
                            // the other player in the room as the chat message (2031).
                            Enter(listener, roomId);
                            walker.Send(3023, "hello from the corner", 0);
                            GameTestClient.Packet chat = ReceiveUntil(listener, 2031);
                            Assert.Equal(virtualId, chat.ReadInt());
                            Assert.Equal("hello from the corner", chat.ReadString());
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TwoPlayersAskingForAndEnteringAnUnloadedRoomAtOnceBothBecomeItsUsers()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, "p2c_owner");
                    (GameTestClient guest, int guestId) = LoggedIn(db, Port, "p2c_guest");
                    int roomId = OwnRoom(db, ownerId, "p2c");
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    using (guest)
                    {
                        foreach (GameTestClient client in new[] { owner, guest })
                        {
                            client.Send(3008, roomId, "");
                            client.Send(3515);
                        }
                        Assert.Equal(roomId, ReceiveUntil(owner, 2521).ReadInt());
                        Assert.Equal(roomId, ReceiveUntil(guest, 2521).ReadInt());
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            Assert.NotNull(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId));
                            Assert.NotNull(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(guestId));
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheRoomOwnerMutesAVisitorWhoseLinesAreThenRefusedWhileAVisitorCannotMuteTheOwner()
        {
            InRoom(Port, "p3m", (owner, ownerId, visitor, visitorId, room) =>
            {
                // The user actions (219: the target's user id, an unread int, then 1-3 an action or
                // above 3 a mute's minutes): a visitor's mute of the owner is dropped, so the
                // owner's next line still reaches the visitor (2031).
                visitor.Send(219, ownerId, 0, 5);
                visitor.Send(3023, "no mute for you", 0);
                ReceiveUntil(visitor, 2031);
                owner.Send(3023, "still talking", 0);
                GameTestClient.Packet line;
                do line = ReceiveUntil(visitor, 2031); while (line.ReadInt() != VirtualId(room, ownerId));
                Assert.Equal("still talking", line.ReadString());

                // The owner's mute of the visitor is told to it (a whisper, 2033), and its next line
                // is refused with another.
                owner.Send(219, visitorId, 0, 5);
                GameTestClient.Packet notice = ReceiveUntil(visitor, 2033);
                notice.ReadInt();
                Assert.Equal("Te han silenciado de la sala por 5 minutos.", notice.ReadString());
                visitor.Send(3023, "can you hear me", 0);
                notice = ReceiveUntil(visitor, 2033);
                notice.ReadInt();
                Assert.Equal("Ups, ¡la sala está muteada!", notice.ReadString());
            });
        }

        [Fact]
        public void APlayerWhoLeavesTheRoomGetsTheLeavePacketAndIsNoLongerItsUser()
        {
            InRoom(Port, "p5x", (stayer, stayerId, leaver, leaverId, room) =>
            {
                // Leaving the room (4009) answers with the leave packet (2042), then the room lets
                // the user go and keeps its other user.
                leaver.Send(4009);
                ReceiveUntil(leaver, 2042);
                for (int i = 0; i < 50 && room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(leaverId) != null; i++)
                    Thread.Sleep(100);
                Assert.Null(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(leaverId));
                Assert.NotNull(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(stayerId));
            });
        }

        [Fact]
        public void TheGameCenterListsTheConfiguredGames()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `games_config` WHERE `id` = 9301");
                db.RunQuery("INSERT INTO `games_config` (`id`, `name`, `colour_one`, `colour_two`, `resource_path`, `string_three`) VALUES (9301, 'basejump', '68bbd2', 'ffffff', 'c_images/gamecenter_basejump/', 'p3d')");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (GameTestClient client = LoggedIn(db, Port, "p3d_gamer").client)
                {
                    // The game list (3025) answers with every game of the game center (1005: count,
                    // then each game's id, name, two colours, resource path and third string).
                    client.Send(3025);
                    GameTestClient.Packet list = ReceiveUntil(client, 1005);
                    var games = new System.Collections.Generic.Dictionary<int, string[]>();
                    for (int count = list.ReadInt(); count > 0; count--)
                        games.Add(list.ReadInt(), new[] { list.ReadString(), list.ReadString(), list.ReadString(), list.ReadString(), list.ReadString() });
                    Assert.Equal(new[] { "basejump", "68bbd2", "ffffff", "c_images/gamecenter_basejump/", "p3d" }, games[9301]);
                }
            }
            finally
            {
                connections.Destroy();
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    db.RunQuery("DELETE FROM `games_config` WHERE `id` = 9301");
            }
        }
    }
}
