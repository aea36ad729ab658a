/*
 * Wraps one MySQL command so a caller sets SQL with SetQuery, binds values with AddParameter or
 * AddBlobParameter, then runs it for a row check, scalar, single row, table, insert id or no
 * result. SetQuery clears the parameters, so values must be bound after it and before the execute
 * call. The read methods catch any exception, log it with the command text and return a default
 * value. The non-query methods catch only MySqlException. DbEnabled gates RunQuery, RunQueryAsync,
 * InsertQuery and GetTable, while FindsResult, GetInteger, GetRow and GetString execute
 * regardless.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Quantum.Database.Interfaces;
using Quantum.Utilities;
using MySql.Data.MySqlClient;

namespace Quantum.Database.Adapter
{
    public class QueryAdapter : IQueryAdapter
    {

        protected IDatabaseClient Client;

        /// <summary>
        /// The single command shared by every method; each SetQuery replaces its text and
        /// parameters, so one adapter holds one statement at a time.
        /// </summary>
        protected MySqlCommand Command;

        /// <summary>
        /// Starts false, so until a caller sets it, the gated methods do nothing and return empty
        /// or zero results.
        /// </summary>
        public bool DbEnabled = false;

        public void AddParameter(string name, object value)
        {
            Command.Parameters.AddWithValue(name, value);
        }

        public bool FindsResult()
        {
            bool hasRows = false;
            try
            {
                using (MySqlDataReader reader = (MySqlDataReader)Command.ExecuteReader())
                {
                    // HasRows is read before the reader is disposed; an empty result or an error
                    // both yield false.
                    hasRows = reader.HasRows;
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogQueryError(e, Command.CommandText);
            }
            return hasRows;
        }

        public int GetInteger()
        {
            int o = 0;
            try
            {
                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows, which leaves the result at 0.
                object m = Command.ExecuteScalar();
                if (m != null)
                {
                    if (m is int)
                    {
                        return (int)m;
                    }
                    // Values that are not int go through text parsing, so a long 42 or the string
                    // "42" gives 42, while "4.5" fails to parse and gives 0.
                    int.TryParse(m.ToString(), out o);
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogQueryError(e, Command.CommandText);
            }
            return o;
        }

        public DataRow GetRow()
        {
            DataRow o = null;
            try
            {
                DataSet m = new DataSet();
                using (MySqlDataAdapter e = new MySqlDataAdapter(Command))
                {
                    e.Fill(m);
                }
                // Only a result of exactly one row is returned; zero rows or two or more rows give
                // null.
                if (m.Tables.Count > 0 && m.Tables[0].Rows.Count == 1)
                {
                    o = m.Tables[0].Rows[0];
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogQueryError(e, Command.CommandText);
            }
            return o;
        }

        public DataTable GetTable()
        {
            // Returned empty when disabled or on failure, so callers get a table rather than null.
            DataTable i = new DataTable();
            if (!DbEnabled)
            {
                return i;
            }
            try
            {
                using (MySqlDataAdapter o = new MySqlDataAdapter(Command))
                {
                    o.Fill(i);
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogQueryError(e, Command.CommandText);
            }
            return i;
        }

        public string GetString()
        {
            string i = string.Empty;
            try
            {
                object m = Command.ExecuteScalar();
                if (m != null)
                {
                    i = m.ToString();
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.LogQueryError(e, Command.CommandText);
            }
            return i;
        }

        /// <summary>
        /// Because SetQuery clears parameters, this overload fits statements that need no bound
        /// values.
        /// </summary>
        public void RunQuery(string query)
        {
            if (DbEnabled)
            {
                SetQuery(query);
                RunQuery();
            }
        }

        public async Task RunQueryAsync(string query)
        {
            if (DbEnabled)
            {
                SetQuery(query);
                try
                {
                    // ConfigureAwait(false) lets the continuation resume without the captured
                    // context.
                    await Command.ExecuteNonQueryAsync().ConfigureAwait(continueOnCapturedContext: false);
                }
                catch (MySqlException ex)
                {
                    ExceptionLogger.LogQueryError(ex, Command.CommandText);
                }
            }
        }

        public void SetQuery(string query)
        {
            // Parameters added before this call are discarded, so binding must come after setting
            // the query.
            Command.Parameters.Clear();
            Command.CommandText = query;
        }

        public void AddBlobParameter(string name, byte[] data)
        {
            // The parameter is created with the size of the data and the data as its value. A null
            // array throws here.
            Command.Parameters.Add(new MySqlParameter(name, MySqlDbType.Blob, data.Length) { Value = data });
        }

        public long InsertQuery()
        {
            long m = 0;
            if (!DbEnabled)
            {
                return 0;
            }
            m = 0;
            try
            {
                // LastInsertedId is read from the command after execution; disabled or failed
                // inserts return 0.
                Command.ExecuteScalar();
                m = Command.LastInsertedId;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogQueryError(ex, Command.CommandText);
            }
            return m;
        }

        /// <summary>
        /// Runs the current text and parameters, so it belongs after SetQuery and any AddParameter
        /// calls.
        /// </summary>
        public async Task RunQueryAsync()
        {
            if (DbEnabled)
            {
                try
                {
                    await Command.ExecuteNonQueryAsync().ConfigureAwait(continueOnCapturedContext: false);
                }
                catch (MySqlException ex)
                {
                    ExceptionLogger.LogQueryError(ex, Command.CommandText);
                }
            }
        }

        public void RunQuery()
        {
            if (!DbEnabled)
            {
                return;
            }
            try
            {
                // Only MySqlException is caught here; any other exception reaches the caller.
                Command.ExecuteNonQuery();
            }
            catch (MySqlException ex)
            {
                ExceptionLogger.LogQueryError(ex, Command.CommandText);
            }
        }

        public void Dispose()
        {
            // Only drops the references; the command and client are not closed here.
            Command = null;
            Client = null;
            GC.SuppressFinalize(this);
        }
    }
}
