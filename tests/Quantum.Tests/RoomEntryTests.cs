using System;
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
    /// A logged-in client over TCP entering a room of the database (the room entry, 3515), and the
    /// answers it gets.
    /// </summary>
    public class RoomEntryTests
    {
        private const int Port = 30160;

        [Fact]
        public void ANavigatorSearchAnswersWithTheLoadedRoomWhoseCaptionHoldsTheText()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("DELETE FROM `navigator_categories` WHERE `category_identifier` = 'p3c_search'");
                    db.RunQuery("INSERT INTO `navigator_categories` (`category`, `category_identifier`, `public_name`) VALUES ('query', 'p3c_search', 'p3c search')");
                    game.BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().HOAHNFIJNOECGCALIAJKOJJAKLCLJHOMPPHE();
                    (GameTestClient client, int userId) = LoggedIn(db, Port, "p3c_nav");
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'p3c_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p3c_model', 0, 0, 0, 2, '000\r000\r000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p3c findable room', " + userId + ", 'p3c_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + userId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = rooms.MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
                    using (client)
                    {
                        client.Send(221, "", "findable");
                        GameTestClient.Packet result = ReceiveUntil(client, 1008);
                        Assert.Equal("hotel_view", result.ReadString());
                        Assert.Equal("findable", result.ReadString());
                        var found = new System.Collections.Generic.List<int>();
                        for (int categories = result.ReadInt(); categories > 0; categories--)
                        {
                            string identifier = result.ReadString();
                            result.ReadString();
                            result.ReadInt();
                            result.ReadBoolean();
                            result.ReadInt();
                            for (int count = result.ReadInt(); count > 0; count--)
                            {
                                int id = result.ReadInt();
                                result.ReadString();
                                result.ReadInt();
                                result.ReadString();
                                for (int i = 0; i < 5; i++)
                                    result.ReadInt();
                                for (int tags = result.ReadInt(); tags > 0; tags--)
                                    result.ReadString();
                                if (identifier == "p3c_search")
                                    found.Add(id);
                            }
                        }
                        Assert.Contains(roomId, found);
                    }
                    rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheOwnerFiltersAWordInItsRoomAndTheFilterListAnswersWithIt()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient client, int userId) = LoggedIn(db, Port, "p3c_filter");
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'p3c_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p3c_model', 0, 0, 0, 2, '000\r000\r000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p3c filter room', " + userId + ", 'p3c_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + userId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (client)
                    {
                        client.Send(3008, roomId, "");
                        client.Send(3516, roomId, true, "bobba");
                        client.Send(3517);
                        GameTestClient.Packet words = ReceiveUntil(client, 2527);
                        Assert.Equal(1, words.ReadInt());
                        Assert.Equal("bobba", words.ReadString());
                    }
                    Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                    rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void AVisitorEntersAnotherUsersRoomWithoutRights()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, "p3c_owner");
                    (GameTestClient visitor, int visitorId) = LoggedIn(db, Port, "p3c_visitor");
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'p3c_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p3c_model', 0, 0, 0, 2, '000\r000\r000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p3c visited room', " + ownerId + ", 'p3c_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + ownerId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    using (visitor)
                    {
                        visitor.Send(3008, roomId, "");
                        visitor.Send(3515);
                        GameTestClient.Packet rights = ReceiveUntil(visitor, 2524);
                        Assert.Equal(roomId, rights.ReadInt());
                        Assert.False(rights.ReadBoolean());
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        Assert.NotNull(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(visitorId));
                        // The visit is logged after the answers.
                        int visits = 0;
                        for (int i = 0; i < 50 && visits == 0; i++, Thread.Sleep(100))
                            visits = Scalar(db, "SELECT COUNT(*) FROM `user_roomvisits` WHERE `user_id` = " + visitorId + " AND `room_id` = " + roomId);
                        Assert.Equal(1, visits);
                        rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void ALoggedInClientEntersItsRoomAndIsARoomUserThere()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            int userId, roomId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'p3c-entry'");
                db.RunQuery("DELETE FROM `users` WHERE `username` = 'p3c_entry'");
                db.RunQuery("INSERT INTO `users` (`username`) VALUES ('p3c_entry')");
                userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = 'p3c_entry'");
                db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", 'p3c-entry')");
                db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'p3c_model'");
                db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p3c_model', 0, 0, 0, 2, '000\r000\r000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p3c entry room', " + userId + ", 'p3c_model')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + userId);
            }

            IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    client.Send(4001, "p3c-entry");
                    INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
                    for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                        Thread.Sleep(100);
                    JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                    Assert.NotNull(session);
                    // The room asked for (FLNFFK….JMBKGP…, 3008: its id and password) is loaded and
                    // becomes the user's current room, which the entry then joins.
                    client.Send(3008, roomId, "");
                    client.Send(3515);
                    GameTestClient.Packet data = ReceiveUntil(client, 2521);
                    Assert.Equal(roomId, data.ReadInt());
                    Assert.Equal("p3c entry room", data.ReadString());
                    Assert.Equal(userId, data.ReadInt());
                    Assert.Equal("p3c_entry", data.ReadString());
                    GameTestClient.Packet model = ReceiveUntil(client, 2523);
                    Assert.Equal("p3c_model", model.ReadString());
                    Assert.Equal(roomId, model.ReadInt());
                    GameTestClient.Packet rights = ReceiveUntil(client, 2524);
                    Assert.Equal(roomId, rights.ReadInt());
                    Assert.True(rights.ReadBoolean());

                    Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                    Assert.NotNull(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId));
                    rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
