using System;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Xunit;
using Quantum.Database.Interfaces;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using Quantum.Communication;
using Quantum.Core;

namespace Quantum.Tests
{
    /// <summary>The environment the tests share: the test database of .ci/run and the environment's fields.</summary>
    internal static class TestEnvironment
    {
        internal static DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO TestDatabase(int port = 3306)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "db.hostname=127.0.0.1", "db.port=" + port, "db.username=quantum", "db.password=quantum",
                "db.name=quantum", "db.pool.minsize=1", "db.pool.maxsize=5"
            }.Select(l => "profile.test." + l));
            var database = new DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO(new ConfigurationData("test", path));
            SetEnvironment("_manager", database);
            return database;
        }

        /// <summary>
        /// Runs the tick with the environment's database on a port where nothing listens, under a
        /// context that keeps what an async void method lets escape; the count of those escapes.
        /// </summary>
        internal static int EscapedWithTheDatabaseDown(Action tick)
        {
            var context = new KeepingContext();
            SynchronizationContext previous = SynchronizationContext.Current;
            TestDatabase(31450);
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                tick();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                TestDatabase();
            }
            return context.Posted;
        }

        private sealed class KeepingContext : SynchronizationContext
        {
            internal int Posted;

            public override void Post(SendOrPostCallback callback, object state) => Posted++;
        }

        /// <summary>A packet manager with one handler registered under the incoming id.</summary>
        /// <summary>
        /// The environment as the server's start makes it, without its listeners: the database, the
        /// settings, the packet and client managers and a game with its modules made.
        /// </summary>
        internal static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game TestGame()
        {
            TestDatabase();
            var settings = new Quantum.Core.ServerSettings();
            typeof(QuantumEnvironment).Assembly.GetType("Quantum.ServerSettings")
                .GetMethod("Load", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { settings });
            SetEnvironment("_settings", settings);
            SetEnvironment("_packetManager", new GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI());
            SetEnvironment("_clientManager", new KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO());
            var game = new EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO();
            SetEnvironment("_game", game);
            return game;
        }

        internal static GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI PacketManagerWith(int id, ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA handler)
        {
            var packetManager = new GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI();
            var handlers = (Dictionary<JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH, ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA>)typeof(GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI)
                .GetField("ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(packetManager);
            handlers.Add((JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)id, handler);
            return packetManager;
        }

        private static uint _connectionIdsTaken;

        /// <summary>
        /// Where a new listener's connection ids start: each listener numbers its connections from a
        /// thousand of its own, as the client manager disposes a closed connection by its id, and a
        /// client of an earlier test that closes late would otherwise take a later test's client of
        /// the same id with it.
        /// </summary>
        internal static uint FreshConnectionIds() => _connectionIdsTaken += 1000;

        /// <summary>The game's TCP listener on 127.0.0.1 at the port (its WebSocket one above it, off).</summary>
        internal static ConnectionHandling Listen(int port)
        {
            var connections = new ConnectionHandling(ListenerSettings(port, port + 1, false));
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            return connections;
        }

        /// <summary>
        /// The game's listeners on 127.0.0.1 with its WebSocket one on at the second port, their
        /// settings also the environment's (the WebSocket attach reads them there).
        /// </summary>
        internal static ConnectionHandling ListenWithWebSockets(int port, int webPort)
        {
            ConfigurationData config = ListenerSettings(port, webPort, true);
            SetEnvironment("_configuration", config);
            var connections = new ConnectionHandling(config);
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            return connections;
        }

        private static ConfigurationData ListenerSettings(int port, int webPort, bool webSockets)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=" + port,
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=" + webPort, "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=" + (webSockets ? "true" : "false"),
                "ws.tcp.html5.proxybycloudflare=false", "ws.tcp.html5.origin=localhost"
            }.Select(l => "profile.test." + l));
            return new ConfigurationData("test", path);
        }

        internal static int Scalar(IQueryAdapter db, string query)
        {
            db.SetQuery(query);
            return db.GetInteger();
        }

        /// <summary>The packets the server sends until one with the header comes (5 s at most each).</summary>
        internal static GameTestClient.Packet ReceiveUntil(GameTestClient client, short header)
        {
            for (;;)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == header)
                    return packet;
            }
        }

        /// <summary>A new user of the name and rank, its login ticket the name; its id.</summary>
        internal static int NewUser(IQueryAdapter db, string name, int rank = 1)
        {
            db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + "'");
            db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `users` (`username`, `rank`) VALUES ('" + name + "', " + rank + ")");
            int userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", '" + name + "')");
            return userId;
        }

        /// <summary>A furniture row of the name (made anew) with its interaction and wired kind; its id.</summary>
        internal static int Furniture(IQueryAdapter db, string name, string interaction, int wiredType, bool walkable = false)
        {
            db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = '" + name + "'");
            db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_type`, `wired_type`, `is_walkable`, `interaction_modes_count`) VALUES ('"
                + name + "', '" + name + "', '" + interaction + "', " + wiredType + ", '" + (walkable ? "1" : "0") + "', 3)");
            return Scalar(db, "SELECT `id` FROM `furniture` WHERE `item_name` = '" + name + "'");
        }

        /// <summary>An item of the furniture in the room at (x, y, z), state "0"; its id.</summary>
        internal static int Item(IQueryAdapter db, int roomId, int ownerId, string furniture, int x, int y, double z = 0)
        {
            db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`, `z`) SELECT " + ownerId + ", " + roomId
                + ", `id`, '0', " + x + ", " + y + ", " + z + " FROM `furniture` WHERE `item_name` = '" + furniture + "'");
            return Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
        }

        /// <summary>A wired box's saved settings: its text and the items it selects.</summary>
        internal static void WiredBox(IQueryAdapter db, int boxId, string text, params int[] selected)
        {
            db.RunQuery("REPLACE INTO `wired_items` (`id`, `string`, `bool`, `delay`, `items`) VALUES (" + boxId + ", '" + text + "', '0', 0, '"
                + string.Join(";", selected) + ";')");
        }

        /// <summary>Whether a whisper of <paramref name="text"/> reaches the client (the "says" trigger whispers the line back first).</summary>
        internal static bool Whispered(GameTestClient client, string text)
        {
            while (true)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH)
                {
                    packet.ReadInt();
                    if (packet.ReadString() == text)
                        return true;
                }
            }
        }

        /// <summary>Rows the game reads when made, then a new user of the name logged in on the port; the body gets the client and the user's id.</summary>
        internal static void LoggedInWith(int port, string name, Action<IQueryAdapter> rows, Action<IQueryAdapter, GameTestClient, int> body)
        {
            TestDatabase();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                rows(db);
            TestGame();
            ConnectionHandling connections = Listen(port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient client, int userId) = LoggedIn(db, port, name);
                    using (client)
                        body(db, client, userId);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>Waits up to five seconds for the condition.</summary>
        internal static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
        }

        /// <summary>Waits (5 s at most) until the user's client has logged in.</summary>
        internal static void WaitForLogin(int userId)
        {
            INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
            for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                Thread.Sleep(100);
            Assert.NotNull(clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId));
        }

        /// <summary>A client of a new user of the name and rank (its ticket the name) that gave its release and logged in on the port, and the user's id.</summary>
        internal static (GameTestClient client, int userId) LoggedIn(IQueryAdapter db, int port, string name, int rank = 1)
        {
            int userId = NewUser(db, name, rank);
            var client = new GameTestClient(port);
            client.Send(3021, false, "PRODUCTION-201611291003-338511768");
            client.Send(4001, name);
            WaitForLogin(userId);
            return (client, userId);
        }

        /// <summary>A room of the owner on a 4×4 model with its door at (0, 0), both named by the prefix; its id.</summary>
        internal static int OwnRoom(IQueryAdapter db, int ownerId, string prefix)
        {
            db.RunQuery("DELETE FROM `room_models` WHERE `id` = '" + prefix + "_model'");
            db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('" + prefix + "_model', 0, 0, 0, 2, '0000\r0000\r0000\r0000')");
            db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + prefix + " room', " + ownerId + ", '" + prefix + "_model')");
            return Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + ownerId);
        }

        /// <summary>A pet of the owner saved in the room (its bots and bots_petdata rows, made anew under its id), of the type and plant state.</summary>
        internal static void SavedPet(IQueryAdapter db, int roomId, int petId, int ownerId, int type, string plantState = "")
        {
            db.RunQuery("REPLACE INTO `bots` (`id`, `user_id`, `room_id`, `name`) VALUES (" + petId + ", " + ownerId + ", " + roomId + ", 'pet" + petId + "')");
            db.RunQuery("REPLACE INTO `bots_petdata` (`id`, `type`, `plant_state`) VALUES (" + petId + ", " + type + ", '" + plantState + "')");
        }

        /// <summary>One page of the catalog index with its children, each page's offer ids kept under its link; gives its link.</summary>
        internal static string ReadPage(GameTestClient.Packet index, Dictionary<string, List<int>> offers)
        {
            index.ReadBoolean();
            index.ReadInt();
            index.ReadInt();
            string link = index.ReadString();
            index.ReadString();
            var ids = new List<int>();
            for (int count = index.ReadInt(); count > 0; count--)
                ids.Add(index.ReadInt());
            offers[link] = ids;
            for (int children = index.ReadInt(); children > 0; children--)
                ReadPage(index, offers);
            return link;
        }

        /// <summary>The room asked for (3008) and entered (3515): the entry's room data (2521) has come.</summary>
        internal static void Enter(GameTestClient client, int roomId)
        {
            client.Send(3008, roomId, "");
            client.Send(3515);
            Assert.Equal(roomId, ReceiveUntil(client, 2521).ReadInt());
        }

        /// <summary>The virtual id the room shows the user's avatar under.</summary>
        internal static int VirtualId(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, int userId) =>
            room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId).MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;

        /// <summary>
        /// Logs in an owner and a visitor on the port (names from the prefix), makes the owner's
        /// room, enters both and runs the check with the owner's client and id, the visitor's and
        /// the loaded room; the room is unloaded and the listener closed after.
        /// </summary>
        internal static void InRoom(int port, string prefix, Action<GameTestClient, int, GameTestClient, int, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> check) =>
            InRoom(port, prefix, (db, roomId, ownerId) => { }, check);

        /// <summary>
        /// As above, with the rows the room's load reads written first (given the room and its
        /// owner) and the visitor's rank; the room's saved bots and pets are deleted after.
        /// </summary>
        internal static void InRoom(int port, string prefix, Action<IQueryAdapter, int, int> rows, Action<GameTestClient, int, GameTestClient, int, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> check, int visitorRank = 1)
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, port, prefix + "_owner");
                    (GameTestClient visitor, int visitorId) = LoggedIn(db, port, prefix + "_visitor", visitorRank);
                    int roomId = OwnRoom(db, ownerId, prefix);
                    rows(db, roomId, ownerId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    using (visitor)
                    {
                        Enter(owner, roomId);
                        Enter(visitor, roomId);
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            check(owner, ownerId, visitor, visitorId, room);
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                            db.RunQuery("DELETE `bots_petdata` FROM `bots_petdata` JOIN `bots` ON `bots`.`id` = `bots_petdata`.`id` WHERE `bots`.`room_id` = " + roomId);
                            db.RunQuery("DELETE FROM `bots` WHERE `room_id` = " + roomId);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        internal static void SetEnvironment(string field, object value)
        {
            typeof(QuantumEnvironment).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }
    

        /// <summary>
        /// The chat command tests' room: a 6x3 floor, door (0,0) facing east, its owner (rank 7) and a
        /// player of rank 1 logged in (after their client's release, which the room's sends to
        /// everyone in it need) and in the room; the setup writes the rows the commands read (given
        /// the users' ids), the body gets the room, the sessions, their clients and avatars.
        /// </summary>
        internal static void CommandRoom(int port, string name, Action<IQueryAdapter, int[]> setup, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN[], GameTestClient[], BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[]> body)
        {
            TestDatabase();
            int[] ranks = { 7, 1 };
            int[] ids = new int[2];
            int roomId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                for (int i = 0; i < 2; i++)
                {
                    db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + i + "'");
                    db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + i + "'");
                    db.RunQuery("INSERT INTO `users` (`username`, `rank`) VALUES ('" + name + i + "', " + ranks[i] + ")");
                    ids[i] = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + i + "'");
                    db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + ids[i] + ", '" + name + i + "')");
                }
                setup(db, ids);
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p4_test', 0, 0, 0, 2, '000000\r000000\r000000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + name + "', " + ids[0] + ", 'p4_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = '" + name + "'");
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            Assert.NotNull(room);
            var sessions = new JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN[2];
            var clients = new GameTestClient[2];
            var users = new BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[2];
            ConnectionHandling connections = Listen(port);
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    clients[i] = new GameTestClient(port);
                    clients[i].Send(3021, false, "PRODUCTION-201611291003-338511768");
                    clients[i].Send(4001, name + i);
                    INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO manager = QuantumEnvironment.GetClientManager();
                    for (int t = 0; t < 50 && manager.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids[i]) == null; t++)
                        Thread.Sleep(100);
                    sessions[i] = manager.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids[i]);
                    Assert.NotNull(sessions[i]);
                    Assert.True(room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(sessions[i]));
                    users[i] = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ids[i]);
                }
                body(room, sessions, clients, users);
            }
            finally
            {
                foreach (GameTestClient client in clients)
                    client?.Dispose();
                connections.Destroy();
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }

        internal static void Say(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message) =>
            OBPIBDKKCNCKGLJKPBNFCAIDCMCMBKIILKFG.EFLFFHJLDNDEABNABPJCJILHKMFJALKFCLIC.CGJOIOMNJPGCFHDKOPECLDDDJLBCOLECGMMO(session,
                new OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM(0, GameTestClient.Frame(0, message, 0).Skip(4).ToArray()), false);

        internal static string Whisper(GameTestClient client)
        {
            while (true)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH)
                {
                    packet.ReadInt();
                    return packet.ReadString();
                }
            }
        }
    }
}
