using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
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

        internal static void SetEnvironment(string field, object value)
        {
            typeof(QuantumEnvironment).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }
    }
}
