using System.Data.SQLite;
using Xunit;

namespace Quantum.Server.Data.Tests
{
    public class SQLiteTests
    {
        [Fact]
        public void OpensAndQueries()
        {
            using (var connection = new SQLiteConnection("Data Source=:memory:"))
            {
                connection.Open();
                using (var command = new SQLiteCommand("create table t (a integer, b text); insert into t values (1, 'x'); select b from t where a = @a", connection))
                {
                    command.Parameters.AddWithValue("@a", 1);
                    Assert.Equal("x", command.ExecuteScalar());
                }
            }
        }
    }
}
