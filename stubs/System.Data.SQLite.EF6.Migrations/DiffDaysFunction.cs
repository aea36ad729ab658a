// Stand-in (see SQLiteProviderServices): Entity Framework's canonical function DiffDays, which
// System.Data.SQLite.EF6 writes into its SQL as a call to DiffDays but SQLite doesn't have. Like SQL
// Server's DATEDIFF(day, ...) it counts the day boundaries between two dates; null if either is null.
using System.Globalization;

namespace System.Data.SQLite.EF6.Migrations
{
    [SQLiteFunction(Name = "DiffDays", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class DiffDaysFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
            {
                return null;
            }
            return (long)(Date(args[1]) - Date(args[0])).TotalDays;
        }

        private static DateTime Date(object value)
            => (value is DateTime dateTime ? dateTime : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal)).Date;
    }
}
