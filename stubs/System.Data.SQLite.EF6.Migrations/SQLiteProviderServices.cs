// Stand-in for SQL Server's EF6 provider: registered by configuration under SQL Server's provider
// name System.Data.SqlClient, it serves that name with SQLite. Connections come from
// System.Data.SQLite's factory (Mono's DbProviderFactories keeps System.Data.SqlClient for SQL
// Server whatever the configuration says, so the factory is given to EF here), queries and commands
// go to System.Data.SQLite.EF6, and it adds what that provider lacks:
//   - the store type datetime2 (see SQLiteProviderManifest),
//   - database existence, creation and deletion for a SQLite file,
//   - the migration SQL generator (SQLiteMigrationSqlGenerator),
//   - the canonical function DiffDays (DiffDaysFunction), registered for every connection,
//   - SqlClient's answer for the connection of a finished transaction (FinishedTransactionInterceptor),
//   - the factory of a SQLite connection, which System.Data.SQLite's .NET Standard build doesn't
//     give (DbProviderFactories.GetFactory(connection) is null for it), and the provider name of
//     that factory.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.Entity.Migrations.Sql;
using System.Collections.Concurrent;
using System.IO;
using System;

namespace System.Data.SQLite.EF6.Migrations
{
    public sealed class SQLiteProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "System.Data.SqlClient";

        public static readonly SQLiteProviderServices Instance = new SQLiteProviderServices();

        private readonly DbProviderServices _sqlite = (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));
        private readonly ConcurrentDictionary<string, SQLiteProviderManifest> _manifests = new ConcurrentDictionary<string, SQLiteProviderManifest>();

        static SQLiteProviderServices()
        {
            SQLiteFunction.RegisterFunction(typeof(DiffDaysFunction));
            DbInterception.Add(new FinishedTransactionInterceptor());
        }

        private SQLiteProviderServices()
        {
            AddDependencyResolver(new SingletonDependencyResolver<Func<MigrationSqlGenerator>>(() => new SQLiteMigrationSqlGenerator()));
            AddDependencyResolver(new SingletonDependencyResolver<IDbProviderFactoryResolver>(new ProviderFactoryResolver()));
            AddDependencyResolver(new SingletonDependencyResolver<DbProviderFactory>(SQLiteFactory.Instance, ProviderInvariantName));
            AddDependencyResolver(new SingletonDependencyResolver<IProviderInvariantName>(new InvariantName(), key => key is SQLiteFactory));
        }

        private sealed class InvariantName : IProviderInvariantName
        {
            public string Name => ProviderInvariantName;
        }

        private sealed class ProviderFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
                => connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
            => _sqlite.GetProviderManifestToken(connection);

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
            => _manifests.GetOrAdd(manifestToken, token => new SQLiteProviderManifest(_sqlite.GetProviderManifest(token)));

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
            => _sqlite.CreateCommandDefinition(((SQLiteProviderManifest)providerManifest).SQLiteManifest, commandTree);

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
            => _sqlite.SetParameterValue(parameter, parameterType, value);

        /// <summary>
        /// A SQLite database exists when its file does; an in-memory one always does.
        /// </summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var file = DatabaseFile(connection);
            return file == null || File.Exists(file);
        }

        /// <summary>
        /// Opening the connection creates the file; the schema is left to the caller (migrations).
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var file = DatabaseFile(connection);
            if (file != null && Path.GetDirectoryName(Path.GetFullPath(file)) is string directory)
            {
                Directory.CreateDirectory(directory);
            }
            using (var created = new SQLiteConnection(connection.ConnectionString))
            {
                created.Open();
            }
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var file = DatabaseFile(connection);
            if (file != null)
            {
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        /// <summary>
        /// The file a connection string names, or null for an in-memory database.
        /// </summary>
        private static string DatabaseFile(DbConnection connection)
        {
            var builder = new SQLiteConnectionStringBuilder(connection.ConnectionString);
            var file = string.IsNullOrEmpty(builder.DataSource) ? builder.Uri : builder.DataSource;
            if (string.IsNullOrEmpty(file) || file == ":memory:" || file.StartsWith("file::memory:", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return file.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(file).LocalPath : file;
        }
    }
}
