using System;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// P5's item handlers in real packets on the game port: an item used in a room (4030), the home
    /// room set (4031), and the jukebox's disc added (4032), the user's discs (4033) and the
    /// playlist (4034).
    /// </summary>
    public class ItemEventsTests
    {
        private const int Port = 30230;

        /// <summary>
        /// The furniture (and songs) the game reads when made, then its owner logged in, a room of
        /// its own with the items put in it, asked for (3008) and entered (3515).
        /// </summary>
        private static void InOwnRoom(string name, Action<IQueryAdapter> definitions, Action<IQueryAdapter, int, int> items, Action<IQueryAdapter, GameTestClient, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> body)
        {
            TestDatabase();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                definitions(db);
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient client, int userId) = LoggedIn(db, Port, name);
                    int roomId = OwnRoom(db, userId, "p5e");
                    items(db, userId, roomId);
                    using (client)
                    {
                        Enter(client, roomId);
                        Assert.True(game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            body(db, client, room, userId);
                        }
                        finally
                        {
                            game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>A music disc furniture and a song of 60 seconds.</summary>
        private static void Disc(IQueryAdapter db)
        {
            db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = 'p5e_disc'");
            db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_type`) VALUES ('p5e_disc', 'p5e_disc', 'MusicDisc')");
            db.RunQuery("INSERT INTO `jukebox_songs` (`length`) VALUES (60)");
        }

        /// <summary>The disc of that song in the user's inventory.</summary>
        private static void DiscInInventory(IQueryAdapter db, int userId, int roomId)
        {
            db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`) SELECT " + userId + ", 0, `id`, (SELECT MAX(`id`) FROM `jukebox_songs`) FROM `furniture` WHERE `item_name` = 'p5e_disc'");
        }

        [Fact]
        public void UsingAnItemInTheRoomFlipsItsStateAndSavesIt()
        {
            InOwnRoom("p5e_user", db =>
            {
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = 'p5e_switch'");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_modes_count`) VALUES ('p5e_switch', 'p5e_switch', 2)");
            }, (db, userId, roomId) =>
            {
                db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) SELECT " + userId + ", " + roomId + ", `id`, '0', 2, 2 FROM `furniture` WHERE `item_name` = 'p5e_switch'");
            }, (db, client, room, userId) =>
            {
                // The use (4030: the item id, the request) runs the item's interactor, the
                // default one, which flips its state for the owner and saves it.
                int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + room.RoomId);
                client.Send(4030, itemId, 0);
                string state = "0";
                for (int i = 0; i < 50 && state == "0"; i++)
                {
                    Thread.Sleep(100);
                    db.SetQuery("SELECT `extra_data` FROM `items` WHERE `id` = " + itemId);
                    state = db.GetString();
                }
                Assert.Equal("1", state);
            });
        }

        [Fact]
        public void SettingTheHomeRoomGivesTheUserThatRoom()
        {
            InOwnRoom("p5e_home", db => { }, (db, userId, roomId) => { }, (db, client, room, userId) =>
            {
                // The home room (4031: the room id) is the user's, which the room entry reads.
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                Assert.Equal(0, user.MBDNCNDMNGNOKDAKLCKCKNGKDMNPKJCIAFOB());
                client.Send(4031, room.RoomId);
                for (int i = 0; i < 50 && user.MBDNCNDMNGNOKDAKLCKCKNGKDMNPKJCIAFOB() == 0; i++)
                    Thread.Sleep(100);
                Assert.Equal(room.RoomId, user.MBDNCNDMNGNOKDAKLCKCKNGKDMNPKJCIAFOB());
            });
        }

        [Fact]
        public void TheJukeboxDiscListShowsTheUsersDiscs()
        {
            InOwnRoom("p5e_discs", Disc, DiscInInventory, (db, client, room, userId) =>
            {
                int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `user_id` = " + userId);
                int songId = Scalar(db, "SELECT MAX(`id`) FROM `jukebox_songs`");
                // The inventory read (3017), then the disc list (4033) answers with the user's
                // discs (2203: the count, each disc's item id and song id).
                client.Send(3017);
                client.Send(4033);
                GameTestClient.Packet discs = ReceiveUntil(client, 2203);
                Assert.Equal(1, discs.ReadInt());
                Assert.Equal(itemId, discs.ReadInt());
                Assert.Equal(songId, discs.ReadInt());
            });
        }

        [Fact]
        public void AnAddedDiscGoesFromTheUsersDiscsToThePlaylist()
        {
            InOwnRoom("p5e_add", Disc, DiscInInventory, (db, client, room, userId) =>
            {
                int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `user_id` = " + userId);
                // The add (4032: the item id, a slot) answers the room with the playlist (2202:
                // the capacity, the count, each disc's item id and song id) and the user's discs
                // left (2203).
                client.Send(3017);
                client.Send(4032, itemId, 0);
                GameTestClient.Packet playlist = ReceiveUntil(client, 2202);
                Assert.Equal(10, playlist.ReadInt());
                Assert.Equal(1, playlist.ReadInt());
                Assert.Equal(itemId, playlist.ReadInt());
                Assert.Equal(0, ReceiveUntil(client, 2203).ReadInt());
            });
        }

        [Fact]
        public void ThePlaylistIsSentWhileTheJukeboxPlays()
        {
            InOwnRoom("p5e_playlist", Disc, DiscInInventory, (db, client, room, userId) =>
            {
                int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `user_id` = " + userId);
                client.Send(3017);
                client.Send(4032, itemId, 0);
                ReceiveUntil(client, 2203);
                // Playing, the playlist request (4034) answers with the playlist (2202).
                room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE().Play();
                client.Send(4034);
                GameTestClient.Packet playlist = ReceiveUntil(client, 2202);
                Assert.Equal(10, playlist.ReadInt());
                Assert.Equal(1, playlist.ReadInt());
                Assert.Equal(itemId, playlist.ReadInt());
            });
        }
    }
}
