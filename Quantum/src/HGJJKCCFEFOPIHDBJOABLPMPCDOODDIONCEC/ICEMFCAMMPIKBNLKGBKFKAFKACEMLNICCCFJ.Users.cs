using System.Runtime.CompilerServices;
using Quantum.Database.Interfaces;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
    {
        /// <summary>
        /// The name of the user with this id, from its users row; an empty name when no row has
        /// the id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(int userId)
        {
            using (IQueryAdapter dbClient = GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `username` FROM `users` WHERE `id` = @id LIMIT 1");
                dbClient.AddParameter("id", userId);
                return dbClient.GetString();
            }
        }
    }
}
