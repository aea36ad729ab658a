using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using log4net;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Core.Avatar;
using Quantum.Database;

namespace Quantum
{
    /// <summary>
    /// The server's environment: loads the configuration, connects the database, reads the server
    /// settings, starts the packet and client managers and the connection listeners, and shuts them
    /// down again. The obfuscated code reaches it as HGJJKC….ICEMFC….
    /// </summary>
    public partial class QuantumEnvironment
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.QuantumEnvironment");

        public const string ConfigurationFile = "Settings/config.ini";

        private static ConfigurationData _configuration;
        private static DatabaseManager _manager;
        private static Quantum.Core.ServerSettings _settings;
        private static ConnectionHandling _connectionManager;
        private static FigureDataManager _figureManager;
        private static JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI _packetManager;
        private static KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO _clientManager;
        private static readonly Encoding _defaultEncoding = Encoding.UTF8;

        public static bool ShutdownStarted;
        public static DateTime ServerStarted;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize(string[] args)
        {
            ServerStarted = DateTime.Now;
            Log.Info("Quantum is starting.");

            // The first argument names the configuration profile; "default" when none is given.
            string profile = args != null && args.Length > 0 ? args[0] : "default";
            _configuration = new ConfigurationData(profile, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile));

            _manager = new DatabaseManager(_configuration);
            if (!_manager.IsConnected())
            {
                Log.Error("Failed to connect to the database.");
                Environment.Exit(1);
                return;
            }
            Log.Info("Connected to the database.");

            _settings = new Quantum.Core.ServerSettings();
            Quantum.ServerSettings.Load(_settings);

            _figureManager = new FigureDataManager();
            _figureManager.Init();

            _packetManager = new JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI();
            _clientManager = new KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO();

            // The game and its modules are loaded and its loop started before the listeners open.
            InitializeGame();

            _connectionManager = new ConnectionHandling(_configuration);
            _connectionManager.Init();

            TimeSpan started = DateTime.Now - ServerStarted;
            Log.Info("Quantum has started in " + started.TotalSeconds.ToString("0.00") + " s.");
        }

        /// <summary>
        /// Creates the game and starts its loop (QuantumEnvironment.Game.cs).
        /// </summary>
        static partial void InitializeGame();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PerformShutdown(bool crashed)
        {
            if (ShutdownStarted)
                return;
            ShutdownStarted = true;

            Log.Info(crashed ? "Quantum is shutting down after a crash." : "Quantum is shutting down.");
            _connectionManager?.Destroy();
            _clientManager?.CloseAll();
            Log.Info("Quantum has shut down.");
            Environment.Exit(crashed ? 1 : 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConfigurationData GetConfig()
        {
            return _configuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DatabaseManager GetDatabaseManager()
        {
            return _manager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Quantum.Core.ServerSettings GetSettingsManager()
        {
            return _settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DatabaseManager GetDatabase()
        {
            return _manager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Quantum.Core.ServerSettings GetSettings()
        {
            return _settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetRandomNumber(int min, int max)
        {
            return Quantum.Core.Util.RandomUtil.GetRandomNumber(min, max);
        }

        /// <summary>
        /// Database enum columns hold "1" for true and "0" for false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EnumToBool(string value)
        {
            return value == "1";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BoolToEnum(bool value)
        {
            return value ? "1" : "0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConnectionHandling GetConnectionManager()
        {
            return _connectionManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI GetPacketManager()
        {
            return _packetManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO GetClientManager()
        {
            return _clientManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Encoding GetDefaultEncoding()
        {
            return _defaultEncoding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetUnixTimestamp()
        {
            return (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
