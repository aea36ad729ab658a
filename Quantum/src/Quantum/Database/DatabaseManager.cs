using System;
using System.Data;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using log4net;
using MySql.Data.MySqlClient;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using Quantum.Core;
using Quantum.Database;
using Quantum.Database.Adapter;
using Quantum.Database.Interfaces;

namespace LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB
{
    /// <summary>
    /// The database manager (DatabaseManager): hands out query adapters over pooled MySQL
    /// connections built from the db.* settings.
    /// </summary>
    public sealed class DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.Database.DatabaseManager");

        private readonly string _connectionString;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO(ConfigurationData config)
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = config.GetValue("db.hostname"),
                Port = uint.Parse(config.GetValue("db.port")),
                UserID = config.GetValue("db.username"),
                Password = config.GetValue("db.password"),
                Database = config.GetValue("db.name"),
                MinimumPoolSize = uint.Parse(config.GetValue("db.pool.minsize")),
                MaximumPoolSize = uint.Parse(config.GetValue("db.pool.maxsize")),
                Pooling = true,
                AllowZeroDateTime = true,
                ConvertZeroDateTime = true,
                DefaultCommandTimeout = 300,
                ConnectionTimeout = 10,
                CharacterSet = "utf8"
            };
            _connectionString = builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConnected()
        {
            try
            {
                using (var connection = new MySqlConnection(_connectionString))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT 1+1";
                        command.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (MySqlException e)
            {
                Log.Error(e.Message);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IQueryAdapter GetQueryReactor()
        {
            IDatabaseClient client = new DatabaseConnection(_connectionString);
            client.Connect();
            return client.GetQueryAdapter();
        }

        public CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK() => (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor();
    }
}

namespace Quantum.Database
{

    /// <summary>
    /// One opened MySQL connection; it is closed when its query adapter reports done.
    /// </summary>
    public sealed class DatabaseConnection : IDatabaseClient
    {
        private readonly MySqlConnection _connection;
        private readonly IQueryAdapter _adapter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatabaseConnection(string connectionString)
        {
            _connection = new MySqlConnection(connectionString);
            _adapter = new NormalQueryReactor(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Connect()
        {
            _connection.Open();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void disconnect()
        {
            _connection.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IQueryAdapter GetQueryAdapter()
        {
            return _adapter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqlCommand CreateNewCommand()
        {
            return _connection.CreateCommand();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportDone()
        {
            Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}

namespace Quantum.Database.Adapter
{
    /// <summary>
    /// The query adapter handed out for one connection: runs the commands it creates.
    /// </summary>
    public sealed class NormalQueryReactor : QueryAdapter, IQueryAdapter, CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NormalQueryReactor(IDatabaseClient client)
        {
            Client = client;
            Command = client.CreateNewCommand();
            DbEnabled = true;
        }

        /// <summary>
        /// Closes the connection, then drops the references as QueryAdapter does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void Dispose()
        {
            Client?.ReportDone();
            base.Dispose();
        }

        public void IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE(string query) => SetQuery(query);

        public void EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(string name, object value) => AddParameter(name, value);

        public DataTable KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG() => GetTable();

        public DataRow KFNPLFECDGFFFIKJLBNLGINBFMKOPNJMHCOO() => GetRow();

        public void MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA(string query) => RunQuery(query);

        public void MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA() => RunQuery();

        public Task HMOJDMFHCNFINELBGGJBKOPHKCNNMBNINNBN(string query) => RunQueryAsync(query);
    }
}

namespace Quantum
{
    /// <summary>
    /// Logs failed queries and other caught errors.
    /// </summary>
    public static class ExceptionLogger
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.ExceptionLogger");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogQueryError(Exception exception, string query)
        {
            Log.Error("Error in query: \r\n" + query + "\r\n" + exception);
        }
    }
}
