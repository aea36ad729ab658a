/*
 * Code-based Entity Framework configuration that adds LoggingInterceptor, installs
 * CommitFailureHandler for SqlClient transactions and, when the configuration flag is set,
 * replaces the SqlClient execution strategy with the retrying SQL Azure one.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;
using Quantum.Server.Configuration;

namespace Quantum.Server.Data
{
   public class EntityFrameworkConfiguration : DbConfiguration
   {
      public EntityFrameworkConfiguration()
      {
         AddInterceptor(new LoggingInterceptor());
         SetTransactionHandler("System.Data.SqlClient", () => new CommitFailureHandler());
         if (Config.Current.UseSqlAzureExecutionStrategy)
         {
            // The flag is read once here, but the factory reads Config.Current on each call, so
            // retry count and maximum delay come from the configuration current at that time.
            SetExecutionStrategy("System.Data.SqlClient", delegate
            {
               Config config = Config.Current;
               return new SqlAzureExecutionStrategy((int)config.SqlAzureExecutionStrategyMaxRetryCount, config.SqlAzureExecutionStrategyMaxDelay);
            });
         }
      }
   }
}
