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
        internal static DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO TestDatabase()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "db.hostname=127.0.0.1", "db.port=3306", "db.username=quantum", "db.password=quantum",
                "db.name=quantum", "db.pool.minsize=1", "db.pool.maxsize=5"
            }.Select(l => "profile.test." + l));
            var database = new DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO(new ConfigurationData("test", path));
            SetEnvironment("_manager", database);
            return database;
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

        /// <summary>The game's TCP listener on 127.0.0.1 at the port (its WebSocket one above it, off).</summary>
        internal static ConnectionHandling Listen(int port)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=" + port,
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=" + (port + 1), "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=false"
            }.Select(l => "profile.test." + l));
            var connections = new ConnectionHandling(new ConfigurationData("test", path));
            connections.Init();
            return connections;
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

        /// <summary>A client of a new user of the name (its ticket the name) that gave its release and logged in on the port, and the user's id.</summary>
        internal static (GameTestClient client, int userId) LoggedIn(IQueryAdapter db, int port, string name)
        {
            db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + "'");
            db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `users` (`username`) VALUES ('" + name + "')");
            int userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", '" + name + "')");
            var client = new GameTestClient(port);
            client.Send(3021, false, "PRODUCTION-201611291003-338511768");
            client.Send(4001, name);
            INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
            for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                Thread.Sleep(100);
            Assert.NotNull(clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId));
            return (client, userId);
        }

        internal static void SetEnvironment(string field, object value)
        {
            typeof(QuantumEnvironment).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }
    }
}
