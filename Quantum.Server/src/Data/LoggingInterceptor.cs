/*
 * Entity Framework command interceptor that sends every non-query, reader and scalar command to
 * the host log at diagnostic level. Each of the six hooks forwards to Log, so a command is logged
 * in both its executing and its executed hook. Log takes the hook's own name through
 * CallerMemberName and puts it in the entry, which shows which stage produced each entry.
 */
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Data.Entity.Infrastructure.Interception;

namespace Quantum.Server.Data
{
   internal class LoggingInterceptor : IDbCommandInterceptor
   {
      public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
      {
         Log(command);
      }

      public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
      {
         Log(command);
      }

      public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
      {
         Log(command);
      }

      public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
      {
         Log(command);
      }

      public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
      {
         Log(command);
      }

      public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
      {
         Log(command);
      }

      private void Log(DbCommand command, [CallerMemberName] string callerMemberName = null)
      {
         // The entry is the hook name, the SQL text and, only when the command has parameters, one
         // line per parameter as name (DbType, precision, scale, size): value.
         Host.Current.Log("Entity Framework " + callerMemberName + "\r\n\r\n" + command.CommandText + (command.Parameters.Count > 0 ? "\r\n\r\n" + string.Join("\r\n", command.Parameters.Cast<DbParameter>().Select(p => string.Format("{0} ({1}, {2}, {3}, {4}): {5}", p.ParameterName, p.DbType, p.Precision, p.Scale, p.Size, p.Value))) : string.Empty), LogEntryType.Info, LoggingLevel.Diagnostic);
      }
   }
}
