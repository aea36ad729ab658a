// Stand-in (see SQLiteProviderServices): asked for the connection of a transaction that has
// already committed or rolled back, a SqlClient transaction answers null, which Entity Framework
// takes as "finished" (its commit-failure handler asks this of the last transaction before each
// new one), while System.Data.SQLite's throws ObjectDisposedException. This interceptor gives EF
// the SqlClient answer for SQLite transactions.
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;

namespace System.Data.SQLite.EF6.Migrations
{
    public sealed class FinishedTransactionInterceptor : IDbTransactionInterceptor
    {
        public void ConnectionGetting(DbTransaction transaction, DbTransactionInterceptionContext<DbConnection> interceptionContext)
        {
            if (transaction is SQLiteTransaction)
            {
                try
                {
                    _ = transaction.Connection;
                }
                catch (ObjectDisposedException)
                {
                    interceptionContext.Result = null;
                }
            }
        }

        public void ConnectionGot(DbTransaction transaction, DbTransactionInterceptionContext<DbConnection> interceptionContext) { }
        public void IsolationLevelGetting(DbTransaction transaction, DbTransactionInterceptionContext<IsolationLevel> interceptionContext) { }
        public void IsolationLevelGot(DbTransaction transaction, DbTransactionInterceptionContext<IsolationLevel> interceptionContext) { }
        public void Committing(DbTransaction transaction, DbTransactionInterceptionContext interceptionContext) { }
        public void Committed(DbTransaction transaction, DbTransactionInterceptionContext interceptionContext) { }
        public void Disposing(DbTransaction transaction, DbTransactionInterceptionContext interceptionContext) { }
        public void Disposed(DbTransaction transaction, DbTransactionInterceptionContext interceptionContext) { }
        public void RollingBack(DbTransaction transaction, DbTransactionInterceptionContext interceptionContext) { }
        public void RolledBack(DbTransaction transaction, DbTransactionInterceptionContext interceptionContext) { }
    }
}
